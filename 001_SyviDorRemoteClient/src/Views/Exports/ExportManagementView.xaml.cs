/*
 * Manages the existing exports. A combo box switches the active export without changing its own
 * edit value directly.
 */
namespace SyviDor.Remote.Client.Views.Exports;

using DevExpress.Xpf.Editors;
using SyviDor.Remote.Client.Services.Dialogs;
using System.Windows;

public partial class ExportManagementView : IResizableWindow
{
    public ExportManagementViewModel ViewModel => (ExportManagementViewModel)DataContext;

    public ExportManagementView()
    {
        InitializeComponent();
    }

    private async void ExportsComboBoxEdit_OnEditValueChanging(object sender, EditValueChangingEventArgs e)
    {
        // Every change is cancelled. The combo box shows the new export only after ActivateItem
        // makes it active, and only for exports that are already in Exports.Items.
        e.IsCancel = true;

        if (e.NewValue is ExportViewModel newValue && ViewModel.Exports.Items.Contains(newValue))
        {
            await ViewModel.Exports.ActivateItem(newValue);
        }
    }

    /// <summary>
    /// Keeps the resizable window at least 800 by 600 pixels.
    /// </summary>
    public Size MinSize => new Size(800, 600);
}
