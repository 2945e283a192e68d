namespace SyviDor.Remote.Client.Views.Vaults.Panels;

public static class VncHelper
{
    public static class Defaults
    {
        /// <summary>
        /// The standard RFB port.
        /// </summary>
        public const int Port = 5900;
    }
}
