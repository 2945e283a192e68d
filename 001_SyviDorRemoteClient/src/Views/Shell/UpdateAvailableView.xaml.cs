/*
 * Code-behind for a user control whose constructor performs no work.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Shell;

public partial class UpdateAvailableView : UserControl
{
    public UpdateAvailableView()
    {
    }
}
