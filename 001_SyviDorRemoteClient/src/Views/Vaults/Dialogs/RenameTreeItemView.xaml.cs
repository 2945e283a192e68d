/*
 * Code-behind for the rename dialog; its constructor only loads the XAML layout.
 */
using System.Windows.Controls;
using SyviDor.Remote.Client.Common;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public partial class RenameTreeItemView : UserControl
{
    public RenameTreeItemView()
    {
        InitializeComponent();
    }
}
