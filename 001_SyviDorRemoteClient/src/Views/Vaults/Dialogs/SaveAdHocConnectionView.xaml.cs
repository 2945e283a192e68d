/*
 * Exposes the DataContext as a typed view model; the cast throws for other types.
 */
using System.Windows.Controls;
using SyviDor.Remote.Client.Common;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public partial class SaveAdHocConnectionView : UserControl
{
    public SaveAdHocConnectionViewModel ViewModel => (SaveAdHocConnectionViewModel)DataContext;
}
