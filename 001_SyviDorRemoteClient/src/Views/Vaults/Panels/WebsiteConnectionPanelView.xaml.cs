/*
 * Forwards the DevExpress tab control's events to the view model: selecting a tab activates its
 * view model, and adding or hiding a tab is cancelled at the control and routed to the new-tab and
 * close-tab commands. This way the view model's tab collection decides what is shown.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;

public partial class WebsiteConnectionPanelView : UserControl
{
    public WebsiteConnectionPanelViewModel ViewModel => (WebsiteConnectionPanelViewModel)DataContext;

    private async void DXTabControl_OnSelectionChanged(object sender, TabControlSelectionChangedEventArgs e)
    {
        if (e.NewSelectedItem is WebsiteTabViewModel vm)
            await ViewModel.Tabs.ActivateItem(vm);
    }

    private async void DXTabControl_OnTabAdding(object sender, TabControlTabAddingEventArgs e)
    {
        e.Cancel = true;
        await ViewModel.NewTabCommand.QueueExecuteAsync();
    }

    private async void DXTabControl_OnTabHiding(object sender, TabControlTabHidingEventArgs e)
    {
        if (e.Item is WebsiteTabViewModel vm)
        {
            // Only WebsiteTabViewModel items are intercepted; hiding any other item is left to the
            // control.
            e.Cancel = true;
            await ViewModel.CloseTabCommand.QueueExecuteAsync(vm);
        }
    }
}
