/*
 * Code-behind for the rename dialog's view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs.FileBrowserDialogs;

public partial class RenameFileView : UserControl
{
    public RenameFileView()
    {
        InitializeComponent();
    }
}
