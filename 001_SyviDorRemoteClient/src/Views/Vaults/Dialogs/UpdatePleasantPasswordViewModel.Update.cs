using System.Windows;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public partial class UpdatePleasantPasswordViewModel
{
    /// <summary>
    /// Sends the edited entry (update-credential action of the credential source); an empty
    /// password keeps the current one.
    /// </summary>
    private async Task Update()
    {
        await _credentialSourceApiService.UpdateCredential(_args.CredentialSourceId, new UpdateCredential
        {
            ExternalId = _args.ExternalId,
            NewName = CreateUpdateValue(Name),
            NewUsername = CreateUpdateValue(Username),
            NewPassword = CreateUpdateValue(Password),
            NewUrl = CreateUpdateValue(Url),
            NewNotes = CreateUpdateValue(Notes),
        });
        await _dialogService.ShowMessageBox(Texts.UpdatePleasantPasswordView_Success_Title, Texts.UpdatePleasantPasswordView_Success_Message, MessageBoxImage.Information);
        await TryCloseMe(true);
    }
}
