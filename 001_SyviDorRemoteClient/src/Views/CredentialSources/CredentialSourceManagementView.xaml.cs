/*
 * Code-behind for the source management screen: it sends list selection through the view model's
 * screen group and sets a minimum size of 800 by 600.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Services.Dialogs;

namespace SyviDor.Remote.Client.Views.CredentialSources;

public partial class CredentialSourceManagementView : UserControl, IResizableWindow
{
    public CredentialSourceManagementViewModel ViewModel => (CredentialSourceManagementViewModel) DataContext;

    private async void CredentialSourcesComboBoxEdit_OnEditValueChanging(object sender, EditValueChangingEventArgs e)
    {
        // Cancelling the list's own change means selection follows ActiveItem through the one-way
        // binding once the group has activated the chosen screen.
        e.IsCancel = true;

        var screen = e.NewValue as CredentialSourceViewModel;
        if (screen == null) return;
        if (ViewModel.CredentialSources.Items.Contains(screen) == false) return;

        await ViewModel.CredentialSources.ActivateItem(screen);
    }


    public Size MinSize => new(800, 600);
}
