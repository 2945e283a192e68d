/*
 * Code-behind for the credentials page view, which only builds the layout defined in its XAML
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.VaultFolderProperties.Pages
{
    /// <summary>
    /// Interaction logic for VaultFolderCredentialsPageView.xaml
    /// </summary>
    public partial class VaultFolderCredentialsPageView : UserControl
    {
        public VaultFolderCredentialsPageView()
        {
            InitializeComponent();
        }
    }
}
