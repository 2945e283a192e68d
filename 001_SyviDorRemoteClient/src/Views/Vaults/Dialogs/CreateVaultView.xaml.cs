/*
 * Code-behind for the create-vault view; it holds no logic.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public partial class CreateVaultView : UserControl
{
    public CreateVaultView()
    {
    }
}
