/*
 * Code-behind for the folder-properties dialog: choosing a page in the list activates it through
 * the view model, and the view reports its minimum and default sizes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using SyviDor.Remote.Client.Services.Dialogs;
using DevExpress.Xpf.Editors;

namespace SyviDor.Remote.Client.Views.Vaults.VaultFolderProperties;

public partial class VaultFolderPropertiesView : UserControl, IResizableWindow
{
    public VaultFolderPropertiesViewModel ViewModel => (VaultFolderPropertiesViewModel)DataContext;

    private async void Pages_ListBoxEdit_OnEditValueChanged(object sender, EditValueChangedEventArgs e)
    {
        // The cast accepts null, but an item of another type throws inside this async void
        // handler.
        await ViewModel.Pages.ActivateItem((PropertiesPageViewModel?)e.NewValue);

        if (sender is ListBoxEdit listBoxEdit)
        {
            // The focus call waits at Loaded priority, behind pending layout and render work,
            // before returning focus to the list.
            await Dispatcher.InvokeAsync(() => listBoxEdit.Focus(), DispatcherPriority.Loaded);
        }
    }

    public Size MinSize => new Size(600, 440);

    public Size DefaultSize => new Size(600, 600);
}
