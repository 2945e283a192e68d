/*
 * Declares an empty remote desktop page view whose constructor does nothing.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public partial class RemoteDesktopPageView : UserControl
{
    public RemoteDesktopPageView()
    {
    }
}
