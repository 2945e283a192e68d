/*
 * Code-behind for the create-folder dialog; it only loads its XAML.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public partial class CreateVaultFolderView : UserControl
{
    public CreateVaultFolderView()
    {
        InitializeComponent();
    }
}
