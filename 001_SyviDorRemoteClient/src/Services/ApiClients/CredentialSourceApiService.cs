/*
 * Wraps the server's credential-source endpoints for the client. Every call goes through the
 * shared API client's Execute, and a null reply is turned into an ApiClientException. Replies that
 * come as a variant wrapper are reduced to whichever of their two variant properties is set. For
 * the password-server login, a start call supplies the URLs for an OAuth dialog, and the dialog's
 * redirected URL is posted back in a finish call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyviDor.Remote.Client.Internal.Generated.Api;
using SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources;
using SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.ViewModels;

namespace SyviDor.Remote.Client.Services.ApiClients;

public class CredentialSourceApiService(
    IApiClient client,
    IViewModelFactory viewModelFactory,
    IDialogService dialogService)
    : ICredentialSourceApiService
{
    /// <summary>
    /// Each list entry carries two variant properties, and the first non-null one is kept. A null
    /// list throws, and so does an entry with neither variant set, which fails the whole call
    /// instead of skipping that entry.
    /// </summary>
    public async Task<List<CredentialSource>> GetCredentialSources() => (await client.Execute(f =>
            f.Credentialsources.GetAsync()) ??
        throw new ApiClientException()).Select(f =>
        (CredentialSource?)f.CredentialSourcePleasantPasswordServer
        ?? f.CredentialSourceKeeper
        ?? throw new ApiClientException()).ToList();

    public async Task<CredentialSource> CreateCredentialSource(CreateCredentialSource data)
    {
        // The create reply wraps the source in Value. A null reply or Value falls through the
        // null-conditionals to the throw below.
        var result = (await client.Execute(f => f.Credentialsources.PostAsync(data)))?.Value;

        return (CredentialSource?)result?.CredentialSourcePleasantPasswordServer
               ?? result?.CredentialSourceKeeper
               ?? throw new ApiClientException();
    }

    public async Task<CredentialSource> UpdateCredentialSource(string credentialSourceId, UpdateCredentialSource data)
    {
        // Unlike create, the update reply is the variant wrapper itself, so it is null-checked
        // here and then unwrapped directly.
        var result = await client.Execute(f => f.Credentialsources[credentialSourceId].PostAsync(data)) ??
                     throw new ApiClientException();

        return (CredentialSource?)result.CredentialSourcePleasantPasswordServer
               ?? result.CredentialSourceKeeper
               ?? throw new ApiClientException();
    }

    public async Task DeleteCredentialSource(string credentialSourceId) =>
        await client.Execute(f => f.Credentialsources[credentialSourceId].DeleteAsync());

    public async Task<List<CredentialSourceFolder>> ListCredentials(string credentialSourceId) =>
        await client.Execute(f => f.Credentialsources[credentialSourceId].Actions.ListCredentials.GetAsync()) ??
        throw new ApiClientException();

    /// <summary>
    /// Returns false when the user cancels. Returns true only after the finish call has been sent.
    /// The same authorize URL from the start call must be passed to both the dialog and the finish
    /// request, so the start reply is kept until the end.
    /// </summary>
    public async Task<bool> PleasantPasswordServerLogin(string credentialSourceId)
    {
        var startData = await client.Execute(f => f.Credentialsources[credentialSourceId].Actions.StartPleasantPasswordServerLogin.GetAsync()) ??
                        throw new ApiClientException();

        var oauthViewModel =
            viewModelFactory.CreateOAuthViewModel(Texts.CredentialSourceApiService_LoginAtPPS, startData.AuthorizeUrl, startData.RedirectUrl);

        var confirmed = await dialogService.ShowDialog(oauthViewModel);
        // A null result, a false result, or a dialog that closes without capturing a redirect all
        // count as cancelled, and no finish call is made.
        if (confirmed is null or false || oauthViewModel.RedirectedUrl is null)
            return false;

        var finishData = new FinishPleasantPasswordServerLogin
        {
            AuthorizeUrl = startData.AuthorizeUrl,
            RedirectedUrl = oauthViewModel.RedirectedUrl
        };

        await client.Execute(f => f.Credentialsources[credentialSourceId].Actions.FinishPleasantPasswordServerLogin
            .PostAsync(finishData));

        return true;
    }

    public async Task InitializeKeeper(string credentialSourceId, InitializeKeeper request) =>
        await client.Execute(f =>
            f.Credentialsources[credentialSourceId].Actions.InitializeKeeper.PostAsync(request));

    public async Task<ExternalCredential> GetCredential(string credentialSourceId, GetCredential? credentials = null)
    {
        // Fills in the caller's object in place: a null TotpOnly or SupremoOtp becomes false, so
        // both flags are always sent explicitly.
        credentials ??= new GetCredential();
        if (credentials.TotpOnly is null)
            credentials.TotpOnly = false;
        if (credentials.SupremoOtp is null)
            credentials.SupremoOtp = false;

        // With no source id or external id, an empty ExternalCredential is returned without
        // contacting the server.
        if (string.IsNullOrEmpty(credentialSourceId) || string.IsNullOrEmpty(credentials.CredentialSourceExternalId))
            return new ExternalCredential();

        var result = await client.Execute(f =>
            f.Credentialsources[credentialSourceId].Actions.GetCredential.PostAsync(credentials));

        return result ??
               throw new ApiClientException();
    }

    public async Task CreateFolder(string credentialSourceId, CreateFolder data) => await client.Execute(f =>
        f.Credentialsources[credentialSourceId].Actions.CreateFolder.PostAsync(data));

    public async Task CreateCredential(string credentialSourceId, CreateCredential data) => await client.Execute(f =>
        f.Credentialsources[credentialSourceId].Actions.CreateCredential.PostAsync(data));

    public async Task UpdateCredential(string credentialSourceId, UpdateCredential data)
    {
        // Any field the caller left null is replaced with HasValue false, so every field is sent
        // explicitly. This mutates the caller's object.
        data.NewName ??= new StringUpdateValue { HasValue = false };
        data.NewPassword ??= new StringUpdateValue { HasValue = false };
        data.NewNotes ??= new StringUpdateValue { HasValue = false };
        data.NewUrl ??= new StringUpdateValue { HasValue = false };
        data.NewUsername ??= new StringUpdateValue { HasValue = false };
        await client.Execute(f => f.Credentialsources[credentialSourceId].Actions.UpdateCredential.PostAsync(data));
    }
}
