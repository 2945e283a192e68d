/*
 * Code-behind for the transfer progress view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs.FileBrowserDialogs;

public partial class TransferProgressView : UserControl
{
    public TransferProgressView()
    {
        InitializeComponent();
    }
}
