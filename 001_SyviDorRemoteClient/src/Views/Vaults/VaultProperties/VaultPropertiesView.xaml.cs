/*
 * Code-behind for the vault properties dialog: picking an entry in the page list activates that
 * page in the view model, and the window reports its size bounds through IResizableWindow.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DevExpress.Xpf.Editors;
using SyviDor.Remote.Client.Services.Dialogs;
using UserControl = System.Windows.Controls.UserControl;

namespace SyviDor.Remote.Client.Views.Vaults.VaultProperties;

public partial class VaultPropertiesView : UserControl, IResizableWindow
{
    public VaultPropertiesViewModel ViewModel => ((VaultPropertiesViewModel)DataContext);

    private async void Pages_ListBoxEdit_OnEditValueChanged(object? sender, EditValueChangedEventArgs e)
    {
        // Page is added to content by ListBox binding, so we set the focus after the binding.
        await ViewModel.Pages.ActivateItem((PropertiesPageViewModel)e.NewValue);

        if (sender is ListBoxEdit listBoxEdit)
        {
            // Loaded priority runs after the binding that adds the page, so the list keeps the
            // focus.
            await Dispatcher.InvokeAsync(listBoxEdit.Focus, DispatcherPriority.Loaded);
        }
    }

    public Size MinSize => new(600, 440);

    public Size DefaultSize => new(600, 600);
}
