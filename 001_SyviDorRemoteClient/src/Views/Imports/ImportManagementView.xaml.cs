/*
 * Manages the scheduled imports. A pick in the list is cancelled and turned into an activation in
 * the view model's Imports group, so the list follows ActiveItem.
 */
using System.Windows;
using DevExpress.Xpf.Editors;
using SyviDor.Remote.Client.Services.Dialogs;

namespace SyviDor.Remote.Client.Views.Imports;

public partial class ImportManagementView : IResizableWindow
{
    public ImportManagementViewModel ViewModel => (ImportManagementViewModel)DataContext;

    private async void ImportsListBoxEdit_OnEditValueChanging(object sender, EditValueChangingEventArgs e)
    {
        e.IsCancel = true;
        if (e.NewValue is ImportViewModel import && ViewModel.Imports.Items.Contains(import))
            await ViewModel.Imports.ActivateItem(import);
    }

    public Size MinSize => new(800, 600);
}
