/*
 * Code-behind for the view that picks a new vault entry's type.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public partial class CreateVaultItemView : UserControl
{
    public CreateVaultItemView()
    {
    }
}
