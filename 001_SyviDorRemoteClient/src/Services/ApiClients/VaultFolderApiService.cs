/*
 * Wraps the generated Kiota request builders for the vault folder endpoints behind
 * IVaultFolderApiService, sending every request through the injected IApiClient's Execute, which
 * receives a lambda over the root request builder. Create, get, list, update, duplicate and
 * group-parent lookups turn a null response into ApiClientException, so callers get either a
 * non-null model or an exception. Reading one folder attaches a header inspection option so a
 * write-permission flag can be read from the response after the request finishes. Updating first
 * fills every unset update wrapper in the request with HasValue = false, changing the caller's
 * object in place, and then posts it.
 */
using System.Net.Http;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Kiota.Http.HttpClientLibrary.Middleware.Options;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders;
using SyviDor.Remote.Client.Internal.Generated.Models;
using Microsoft.Kiota.Abstractions;

namespace SyviDor.Remote.Client.Services.ApiClients;

/// <summary>
/// The injected client is the only state and is shared by all methods; nothing is cached between
/// calls, so each method is independent and may be called in any order.
/// </summary>
public class VaultFolderApiService(IApiClient client) : IVaultFolderApiService
{
    #region POST

    /// <summary>
    /// Create returns a wrapper whose Value holds the folder; the null-conditional access makes
    /// both a null response and a response with a null Value fall through to the same
    /// ApiClientException, so the result is never null.
    /// </summary>
    public async Task<VaultFolder> CreateVaultFolder(CreateVaultFolder data) =>
        (await client.Execute(f => f.Vaultfolders.PostAsync(data)))?.Value
        ??
        throw new ApiClientException();
    #endregion

    #region DELETE

    /// <summary>
    /// No result comes back, so unlike the other methods there is no null check and no
    /// ApiClientException raised here; the task from Execute is returned without awaiting it.
    /// </summary>
    public Task DeleteVaultFolder(string vaultFolderId) => client.Execute(f => f.Vaultfolders[vaultFolderId].DeleteAsync());
    #endregion

    #region GET

    public async Task<(VaultFolder, bool)> GetVaultFolder(string vaultFolderId)
    {
        // A new option instance is made per call because Kiota's headers inspection handler writes
        // the response headers into it during the request; InspectResponseHeaders must be true or
        // no response headers are collected and the write flag below could not be read.
        var inspector = new HeadersInspectionHandlerOption
        {
            InspectResponseHeaders = true
        };

        // The option is added in the request configuration lambda so it travels with this one
        // request; a null folder is turned into ApiClientException before the headers are touched.
        var item = await client.Execute(f => f.Vaultfolders[vaultFolderId].GetAsync(c => c.Options.Add(inspector))) 
                   ?? throw new ApiClientException();
        // Read only after the await, because ResponseHeaders is filled while the response is
        // processed; GetCanWriteHeader turns the captured headers into the bool returned beside
        // the folder.
        var canWrite = inspector.ResponseHeaders.GetCanWriteHeader();
        
        return (item, canWrite);
    }

    /// <summary>
    /// Lists the folders of one vault; a null list throws ApiClientException, while an empty list
    /// is returned as is.
    /// </summary>
    public async Task<List<VaultFolder>> GetVaultFolders(string vaultId)
    {
        return await client.Execute(f => f.Vaultfolders.GetAsync(c =>
        {
            // The vault id is sent as a query parameter on the collection endpoint rather than as
            // a path segment.
            c.QueryParameters.VaultId = vaultId;
        })) ??
        throw new ApiClientException();
    }

    #endregion

    #region PUT

    /// <summary>
    /// Every field of the update model is an update wrapper with HasValue; a null wrapper is
    /// replaced with HasValue = false so the request states "unchanged" for it. For example, if the
    /// caller sets only NewName to HasValue = true with a value, every other top-level wrapper
    /// becomes HasValue = false, and NewRdpCredential gets a null Value, so its nested block is
    /// skipped. The caller's object is changed in place, and a second call changes nothing more
    /// because ??= keeps wrappers already set.
    /// </summary>
    public async Task<VaultFolder> UpdateVaultFolder(string vaultFolderId, UpdateVaultFolder data)
    {
        // Plain top-level fields: parent folder, name, description and icon file.
        data.NewParentFolderId ??= new StringUpdateValue {HasValue = false};
        data.NewName ??= new StringUpdateValue { HasValue = false };
        data.NewDescription ??= new StringUpdateValue { HasValue = false };
        data.NewIconFileId ??= new StringUpdateValue { HasValue = false };

        // Shared RDP credential; its nested fields are only walked when the caller supplied a
        // credential object in Value.
        data.NewRdpCredential ??= new UpdateRdpCredentialUpdateValue { HasValue = false };
        // A null Value, whether the wrapper was just created or the caller set HasValue = true
        // with no value, leaves the wrapper as it is and skips all nested defaults.
        if (data.NewRdpCredential.Value is not null)
        {
            data.NewRdpCredential.Value.NewDomain ??= new StringUpdateValue { HasValue = false };
            data.NewRdpCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
            data.NewRdpCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };
            // A password wrapper holds three sub-fields, plain text, credential source id and its
            // external id; any the caller left null are marked unchanged so only the supplied ones
            // take effect.
            if (data.NewRdpCredential.Value.NewPassword.Value is not null)
            {
                data.NewRdpCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewRdpCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewRdpCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }
        }

        // Personal RDP credential, the same shape and steps as the shared one above; a change to
        // one block usually has to be made in both.
        data.NewPersonalRdpCredential ??= new UpdateRdpCredentialUpdateValue { HasValue = false };
        if (data.NewPersonalRdpCredential.Value is not null)
        {
            data.NewPersonalRdpCredential.Value.NewDomain ??= new StringUpdateValue { HasValue = false };
            data.NewPersonalRdpCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
            data.NewPersonalRdpCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };
            if (data.NewPersonalRdpCredential.Value.NewPassword.Value is not null)
            {
                data.NewPersonalRdpCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalRdpCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalRdpCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }
        }

        // SSH credentials add a private key file wrapper and a TOTP block to the username and
        // password handled like RDP.
        data.NewSshCredential ??= new UpdateSshCredentialUpdateValue { HasValue = false };
        if (data.NewSshCredential.Value is not null)
        {
            data.NewSshCredential.Value.NewPrivateKey ??= new UpdateFileUpdateValue { HasValue = false };
            data.NewSshCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
            data.NewSshCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };
            if (data.NewSshCredential.Value.NewPassword.Value is not null)
            {
                data.NewSshCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewSshCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewSshCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }
            
            // TOTP has four fields; Digits and Period use nullable int wrappers and Algorithm a
            // nullable enum wrapper, so each has its own wrapper type even though all get HasValue
            // = false when unset.
            data.NewSshCredential.Value.NewTotp ??= new UpdateTotpUpdateValue { HasValue = false };
            if (data.NewSshCredential.Value.NewTotp.Value is not null)
            {
                data.NewSshCredential.Value.NewTotp.Value.Secret ??= new StringUpdateValue { HasValue = false };
                data.NewSshCredential.Value.NewTotp.Value.Digits ??= new Int32NullableUpdateValue { HasValue = false };
                data.NewSshCredential.Value.NewTotp.Value.Period ??= new Int32NullableUpdateValue { HasValue = false };
                data.NewSshCredential.Value.NewTotp.Value.Algorithm ??= new TotpAlgorithmNullableUpdateValue { HasValue = false };
            }
        }

        // Personal SSH credential, mirroring the shared SSH block step for step.
        data.NewPersonalSshCredential ??= new UpdateSshCredentialUpdateValue { HasValue = false };
        if (data.NewPersonalSshCredential.Value is not null)
        {
            data.NewPersonalSshCredential.Value.NewPrivateKey ??= new  UpdateFileUpdateValue { HasValue = false };
            data.NewPersonalSshCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
            data.NewPersonalSshCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };
            if (data.NewPersonalSshCredential.Value.NewPassword.Value is not null)
            {
                data.NewPersonalSshCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalSshCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalSshCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }

            data.NewPersonalSshCredential.Value.NewTotp ??= new UpdateTotpUpdateValue { HasValue = false };
            if (data.NewPersonalSshCredential.Value.NewTotp.Value is not null)
            {
                data.NewPersonalSshCredential.Value.NewTotp.Value.Secret ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalSshCredential.Value.NewTotp.Value.Digits ??= new Int32NullableUpdateValue { HasValue = false };
                data.NewPersonalSshCredential.Value.NewTotp.Value.Period ??= new Int32NullableUpdateValue { HasValue = false };
                data.NewPersonalSshCredential.Value.NewTotp.Value.Algorithm ??= new TotpAlgorithmNullableUpdateValue { HasValue = false };
            }
        }

        // VNC credentials carry only a password, so only the password wrapper and its three
        // sub-fields are filled.
        data.NewVncCredential ??= new UpdateVncCredentialUpdateValue { HasValue = false };
        if (data.NewVncCredential.Value is not null)
        {
            data.NewVncCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };
            if (data.NewVncCredential.Value.NewPassword.Value is not null)
            {
                data.NewVncCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewVncCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewVncCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }
        }

        // Personal VNC credential, the same as the shared VNC block.
        data.NewPersonalVncCredential ??= new UpdateVncCredentialUpdateValue { HasValue = false };
        if (data.NewPersonalVncCredential.Value is not null)
        {
            data.NewPersonalVncCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };
            if (data.NewPersonalVncCredential.Value.NewPassword.Value is not null)
            {
                data.NewPersonalVncCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalVncCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalVncCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }
        }
        
        // Website credentials have username, password and TOTP, but no domain or private key.
        data.NewWebsiteCredential ??= new UpdateWebsiteCredentialUpdateValue { HasValue = false };
        if (data.NewWebsiteCredential.Value is not null)
        {
            data.NewWebsiteCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
            data.NewWebsiteCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };
            if (data.NewWebsiteCredential.Value.NewPassword.Value is not null)
            {
                data.NewWebsiteCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewWebsiteCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewWebsiteCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }

            data.NewWebsiteCredential.Value.NewTotp ??= new UpdateTotpUpdateValue { HasValue = false };
            if (data.NewWebsiteCredential.Value.NewTotp.Value is not null)
            {
                data.NewWebsiteCredential.Value.NewTotp.Value.Secret ??= new StringUpdateValue { HasValue = false };
                data.NewWebsiteCredential.Value.NewTotp.Value.Digits ??= new Int32NullableUpdateValue { HasValue = false };
                data.NewWebsiteCredential.Value.NewTotp.Value.Period ??= new Int32NullableUpdateValue { HasValue = false };
                data.NewWebsiteCredential.Value.NewTotp.Value.Algorithm ??= new TotpAlgorithmNullableUpdateValue { HasValue = false };
            }
        }

        // Personal website credential, the same steps as the shared website block.
        data.NewPersonalWebsiteCredential ??= new UpdateWebsiteCredentialUpdateValue { HasValue = false };
        if (data.NewPersonalWebsiteCredential.Value is not null)
        {
            data.NewPersonalWebsiteCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
            data.NewPersonalWebsiteCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };
            if (data.NewPersonalWebsiteCredential.Value.NewPassword.Value is not null)
            {
                data.NewPersonalWebsiteCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalWebsiteCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalWebsiteCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }

            data.NewPersonalWebsiteCredential.Value.NewTotp ??= new UpdateTotpUpdateValue { HasValue = false };
            if (data.NewPersonalWebsiteCredential.Value.NewTotp.Value is not null)
            {
                data.NewPersonalWebsiteCredential.Value.NewTotp.Value.Secret ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalWebsiteCredential.Value.NewTotp.Value.Digits ??= new Int32NullableUpdateValue { HasValue = false };
                data.NewPersonalWebsiteCredential.Value.NewTotp.Value.Period ??= new Int32NullableUpdateValue { HasValue = false };
                data.NewPersonalWebsiteCredential.Value.NewTotp.Value.Algorithm ??= new TotpAlgorithmNullableUpdateValue { HasValue = false };
            }
        }

        // Vault and access control entries are defaulted only at the top level; their Value
        // contents are not walked, so whatever the caller put inside them is sent as given.
        data.NewVault ??= new UpdateVaultFolderVaultUpdateValue { HasValue = false };
        data.NewAccessControlEntries ??= new AccessControlEntryListUpdateValue { HasValue = false };
        // The RDP gateway is the deepest structure: usage, host and credential source, a shared
        // and a personal credential, an access token and two boolean settings, each defaulted the
        // same way.
        data.NewRdpGateway ??= new UpdateRdpGatewayUpdateValue { HasValue = false };
        if (data.NewRdpGateway.Value is not null)
        {
            data.NewRdpGateway.Value.NewUsage ??= new RdpGatewayUsageNullableUpdateValue { HasValue = false };
            data.NewRdpGateway.Value.NewHost ??= new StringUpdateValue { HasValue = false };
            data.NewRdpGateway.Value.NewCredentialSource ??= new RdpGatewayCredentialSourceNullableUpdateValue { HasValue = false };
            
            data.NewRdpGateway.Value.NewCredential ??= new UpdateRdpGatewayCredentialUpdateValue { HasValue = false };
            if (data.NewRdpGateway.Value.NewCredential.Value is not null)
            {
                data.NewRdpGateway.Value.NewCredential.Value.NewDomain ??= new StringUpdateValue { HasValue = false };
                data.NewRdpGateway.Value.NewCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
                data.NewRdpGateway.Value.NewCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };
                // A local alias shortens the password block; since NewPassword was assigned just
                // above, it is only null here when the caller gave no password value.
                var password = data.NewRdpGateway.Value.NewCredential.Value.NewPassword?.Value;
                if (password is not null)
                {
                    password.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                    password.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                    password.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
                }
            }
            
            // The access token uses the same password-shaped wrapper, so it gets the same three
            // sub-fields as a password.
            data.NewRdpGateway.Value.NewAccessToken ??= new UpdatePasswordUpdateValue { HasValue = false };
            var accessToken = data.NewRdpGateway.Value.NewAccessToken.Value;
            if (accessToken is not null)
            {
                accessToken.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                accessToken.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                accessToken.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }

            data.NewRdpGateway.Value.NewBypassOnLocalNetwork ??= new BooleanNullableUpdateValue { HasValue = false };
            data.NewRdpGateway.Value.NewCredentialSharing ??= new BooleanNullableUpdateValue { HasValue = false };
            
            // Personal gateway credential, the same shape and steps as the shared gateway
            // credential above.
            data.NewRdpGateway.Value.NewPersonalCredential ??= new UpdateRdpGatewayCredentialUpdateValue { HasValue = false };
            if (data.NewRdpGateway.Value.NewPersonalCredential.Value is not null)
            {
                data.NewRdpGateway.Value.NewPersonalCredential.Value.NewDomain ??= new StringUpdateValue { HasValue = false };
                data.NewRdpGateway.Value.NewPersonalCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
                data.NewRdpGateway.Value.NewPersonalCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };
                var personalPassword = data.NewRdpGateway.Value.NewPersonalCredential.Value.NewPassword?.Value;
                if (personalPassword is not null)
                {
                    personalPassword.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                    personalPassword.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                    personalPassword.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
                }
            }
        }

        // File browser credentials have private key, username and password, with no TOTP block.
        data.NewFileBrowserCredential ??= new UpdateFileBrowserCredentialUpdateValue { HasValue = false };
        if (data.NewFileBrowserCredential.Value is not null)
        {
            data.NewFileBrowserCredential.Value.NewPrivateKey ??= new UpdateFileUpdateValue { HasValue = false };
            data.NewFileBrowserCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
            data.NewFileBrowserCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };
            if (data.NewFileBrowserCredential.Value.NewPassword.Value is not null)
            {
                data.NewFileBrowserCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewFileBrowserCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewFileBrowserCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }
        }

        // Personal file browser credential, mirroring the shared file browser block.
        data.NewPersonalFileBrowserCredential ??= new UpdateFileBrowserCredentialUpdateValue { HasValue = false };
        if (data.NewPersonalFileBrowserCredential.Value is not null)
        {
            data.NewPersonalFileBrowserCredential.Value.NewPrivateKey ??= new UpdateFileUpdateValue { HasValue = false };
            data.NewPersonalFileBrowserCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
            data.NewPersonalFileBrowserCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };
            if (data.NewPersonalFileBrowserCredential.Value.NewPassword.Value is not null)
            {
                data.NewPersonalFileBrowserCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalFileBrowserCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalFileBrowserCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }
        }

        // Each assignment above is independent, so their order does not matter; what matters is
        // that all of them run before the request is sent on the next line.
        data.NewIsGroupable ??= new BooleanNullableUpdateValue { HasValue = false };

        // The update is sent as a POST on the folder's item builder, and the folder comes back
        // directly rather than inside a wrapper as in create; a null response throws
        // ApiClientException.
        return await client.Execute(f => f.Vaultfolders[vaultFolderId].PostAsync(data)) ?? 
               throw new ApiClientException();
    }

    #endregion

    #region Actions

    /// <summary>
    /// Duplicate returns a wrapper like create, so there are two null checks: one for the response
    /// itself and one for its Value, each throwing ApiClientException.
    /// </summary>
    public async Task<VaultFolder> DuplicateVaultFolder(string vaultFolderId, DuplicateVaultFolder data)
    {
        // A null NewName is replaced with an empty string in the caller's object, so the request
        // always carries a name value instead of a null.
        data.NewName ??= string.Empty;
        return (
                   await client.Execute(f => f.Vaultfolders[vaultFolderId].Actions.Duplicate.PostAsync(data))
                   ?? throw new ApiClientException()
               ).Value
               ?? throw new ApiClientException();
    }
    
    /// <summary>
    /// Returns the VaultFolderWithGroupableParents model from the action endpoint as is, with a
    /// null response turned into ApiClientException.
    /// </summary>
    public async Task<VaultFolderWithGroupableParents> GetGroupParentFolder(string vaultFolderId)
    {
        return await client.Execute(f => f.Vaultfolders[vaultFolderId].Actions.GetGroupParentFolder.GetAsync())
               ?? throw new ApiClientException();
    }
    #endregion
}
