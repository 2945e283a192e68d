/*
 * Code-behind for the access-rights page view, which only builds the layout defined in its XAML
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.VaultFolderProperties.Pages
{
    /// <summary>
    /// Interaction logic for VaultFolderAccessPageView.xaml
    /// </summary>
    public partial class VaultFolderAccessPageView : UserControl
    {
        public VaultFolderAccessPageView()
        {
            InitializeComponent();
        }
    }
}
