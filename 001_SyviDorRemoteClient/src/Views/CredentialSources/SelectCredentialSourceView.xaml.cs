/*
 * Choosing a combo-box entry makes that source's CredentialsViewModel the active item of the view
 * model's CredentialSources group, and the window cannot shrink below 600 by 600.
 */
using DevExpress.Xpf.Editors;
using SyviDor.Remote.Client.Services.Dialogs;

namespace SyviDor.Remote.Client.Views.CredentialSources;

public partial class SelectCredentialSourceView : IResizableWindow
{
    public SelectCredentialSourceViewModel ViewModel => (SelectCredentialSourceViewModel)DataContext;

    private async void CredentialSourceComboBoxEdit_OnEditValueChanged(object sender, EditValueChangedEventArgs e)
    {
        await ViewModel.CredentialSources.ActivateItem((CredentialsViewModel)e.NewValue);
    }

    #region IResizableWindow Members
    public System.Windows.Size MinSize => new System.Windows.Size(600, 600);
    #endregion
}
