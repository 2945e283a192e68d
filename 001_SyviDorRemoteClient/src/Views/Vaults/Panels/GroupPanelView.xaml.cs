/*
 * Keeps the DevExpress dock layout and the view model's Panels group in step in both directions.
 * When the data context changes, the PropertyChanged subscription moves from the old view model to
 * the new one. An ActiveItem change activates the dock item whose DataContext is that panel, and a
 * dock activation activates the matching panel in Panels. Closing a dock item is cancelled and
 * handed to the panel's TryCloseMe.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Base;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;

public partial class GroupPanelView : UserControl
{
    private GroupPanelViewModel? ViewModel => DataContext as GroupPanelViewModel;

    public GroupPanelView()
    {
        InitializeComponent();
    }

    private void GroupPanelView_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if (e.OldValue is GroupPanelViewModel oldViewModel)
        {
            oldViewModel.Panels.PropertyChanged -= PanelsOnPropertyChanged;
        }

        if (e.NewValue is GroupPanelViewModel newViewModel)
        {
            newViewModel.Panels.PropertyChanged += PanelsOnPropertyChanged;
        }
    }

    private void PanelsOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Compares against the literal property name, so only ActiveItem changes with a non-null
        // item are handled.
        if (e.PropertyName == "ActiveItem" && ViewModel?.Panels.ActiveItem != null)
        {
            // Matches by the dock item's DataContext; if no dock item holds the panel, nothing is
            // activated.
            var matchingItem = GroupDockLayoutManager.GetItems().FirstOrDefault(f => f.DataContext == ViewModel.Panels.ActiveItem);
            if (matchingItem != null)
            {
                GroupDockLayoutManager.Activate(matchingItem);
            }
        }
    }

    private async void GroupDockLayoutManager_OnDockItemActivated(object sender, DockItemActivatedEventArgs ea)
    {
        if (ViewModel == null)
            return;

        var panelViewModel = ea.Item?.DataContext as PanelViewModel;

        // Items whose DataContext is not a panel of this group are ignored.
        if (panelViewModel != null &&
            ViewModel.Panels.Items.Contains(panelViewModel))
        {
            await ViewModel.Panels.ActivateItem(panelViewModel);
        }
    }

    private async void GroupDockLayoutManager_OnDockItemClosing(object sender, ItemCancelEventArgs e)
    {
        if (ViewModel == null)
            return;

        var panelViewModel = e.Item.DataContext as PanelViewModel;

        if (panelViewModel != null &&
            ViewModel.Panels.Items.Contains(panelViewModel))
        {
            // Cancel must be set before the await, because this async void handler returns to the
            // dock manager at its first incomplete await. Removal is then left to the panel's own
            // close.
            e.Cancel = true;
            await panelViewModel.TryCloseMe();
        }
    }
}
