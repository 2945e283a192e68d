/*
 * Code-behind for the view that takes a new vault entry's name, type and connection details.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public partial class CreateVaultItemView : UserControl
{
    public CreateVaultItemView()
    {
    }
}
