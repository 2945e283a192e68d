/*
 * Code-behind for the vault move view; the constructor only loads its markup through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public partial class MoveVaultChildView : UserControl
{
    public MoveVaultChildView()
    {
        InitializeComponent();
    }
}
