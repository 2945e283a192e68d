/*
 * Builds multi-line text with the OS version, the user name and the physical addresses of all
 * network interfaces.
 */
using System.Net.NetworkInformation;
using System.Text;

namespace SyviDor.Remote.Shared.Helpers
{
    public static class MachineHelper
    {
        public static string GetMachineDetails()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine($"OS: {Environment.OSVersion.VersionString}");
            builder.AppendLine($"User: {Environment.UserName}");
            builder.AppendLine($"Mac-Addresses: {GetMacAddresses()}");

            return builder.ToString();
        }
        
        internal static string GetMacAddresses()
        {
            try
            {
                // Addresses are hex with no separators; any failure leaves the list empty instead
                // of breaking the details text.
                return string.Join(", ", NetworkInterface.GetAllNetworkInterfaces().Select(x => x.GetPhysicalAddress().ToString()));
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
