/*
 * Hosts the group list and a document area in a docked layout, with a minimum size of 800×600.
 * Picking a group in the list does not change the list's value directly. The handler cancels that
 * change and asks the view model's EmployeeGroups conductor to activate the chosen group instead.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Editors;
using SyviDor.Remote.Client.Services.Dialogs;

namespace SyviDor.Remote.Client.Views.EmployeeGroups;

public partial class EmployeeGroupsManagementView : UserControl, IResizableWindow
{
    public EmployeeGroupsManagementViewModel ViewModel => (EmployeeGroupsManagementViewModel)DataContext;

    private async void EmployeeGroupsComboBoxEdit_OnEditValueChanging(object sender, EditValueChangingEventArgs e)
    {
        // Cancel the automatic switch
        e.IsCancel = true;

        // Only groups already among the conductor's items are activated; any other value is
        // ignored and the current selection stays.
        if (e.NewValue is EmployeeGroupViewModel selectedGroup && ViewModel.EmployeeGroups.Items.Contains(selectedGroup))
            await ViewModel.EmployeeGroups.ActivateItem(selectedGroup);
    }

    public Size MinSize => new(800, 600);
}
