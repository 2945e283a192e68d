/*
 * Code-behind for the remote-ID page view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public partial class TeamViewerPageView : UserControl
{
    public TeamViewerPageView()
    {
        InitializeComponent();
    }
}
