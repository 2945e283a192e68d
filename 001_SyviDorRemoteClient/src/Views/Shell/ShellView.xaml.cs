/*
 * Main window code-behind that sets its minimum and default size; a click on the connection status
 * item runs the view model's recommended-action command without awaiting it.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using SyviDor.Remote.Client.Services.Dialogs;
using System.Windows;
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Shell;

public partial class ShellView : UserControl, IResizableWindow, IHideInsteadOfClose, IRememberWindowPlacement, IDoNotUseDefaultCloseShortcut
{
    public ShellViewModel ViewModel => (ShellViewModel)DataContext;

    public Size MinSize => new(1280, 720);
    public Size DefaultSize => new(1600, 800);

    private void ConnectionStatus_OnItemClick(object sender, ItemClickEventArgs e)
    {
        ViewModel.ConnectionStatusRecommendedActionCommand.ExecuteAsync();
    }
}
