/*
 * A plain UserControl for the general page, whose constructor does nothing.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.VaultFolderProperties.Pages
{
    public partial class VaultFolderGeneralPageView : UserControl
    {
        public VaultFolderGeneralPageView()
        {
        }
    }
}
