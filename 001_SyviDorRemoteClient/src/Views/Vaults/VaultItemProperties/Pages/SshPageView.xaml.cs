/*
 * Code-behind for the SSH page view; the constructor is empty.
 */
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages
{
    public partial class SshPageView
    {
        public SshPageView()
        {
        }
    }
}
