/*
 * Code-behind for the SSH extra options page; its constructor is empty and does nothing.
 */
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Views.Vaults.Panels;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages
{
    public partial class SshExtraPageView
    {
        public SshExtraPageView()
        {

        }
    }
}
