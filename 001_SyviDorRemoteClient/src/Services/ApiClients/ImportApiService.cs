/*
 * Wraps the server's import endpoints behind IApiClient.Execute and turns a null response into
 * ApiClientException. Outgoing requests that hold update values are walked first, and every null
 * update field is replaced by a wrapper with HasValue set to false, so no field goes out as null.
 * Responses that carry an import come as a holder with one member per import kind; the first
 * non-null kind is taken and passed through Cleanup, which moves the latest result time into the
 * local zone. The Fixup overloads are stateless and call each other, recursing through nested
 * folders.
 */
using SyviDor.Remote.Client.Internal.Generated.Api;
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Services.ApiClients;

public class ImportApiService(IApiClient client) : IImportApiService
{
    /// <summary>
    /// The caller's object is changed in place, so it keeps the filled-in fields after the call.
    /// Folders is defaulted to an empty list first because Fixup enumerates it and would throw on
    /// null.
    /// </summary>
    public async Task<ImportOnDemandResult> ImportOnDemand(ImportOnDemand data)
    {
        data.Folders ??= [];
        Fixup(data.Folders);
        return await client.Execute(f => f.Imports.Actions.ImportOnDemand.PostAsync(data)) ??
               throw new ApiClientException();
    }

    /// <summary>
    /// Each server entry is a holder checked in the order Riverbird, Pleasant Password Server,
    /// Microsoft 365. An entry with none of them set is dropped, so the list can be shorter than
    /// the server's. An entry with several set keeps only the first in that order.
    /// </summary>
    public async Task<List<Import>> GetImports()
    {
        var files = await client.Execute(f => f.Imports.GetAsync()) ?? throw new ApiClientException();
        var results = new List<Import>();

        foreach (var @import in files)
        {
            if (import.ImportRiverbird is not null)
            {
                results.Add(Cleanup(import.ImportRiverbird));
            }
            else if (import.ImportPleasantPasswordServer is not null)
            {
                results.Add(Cleanup(import.ImportPleasantPasswordServer));
            }
            else if (import.ImportMicrosoft365 is not null)
            {
                results.Add(Cleanup(import.ImportMicrosoft365));
            }
        }

        return results;
    }

    public async Task<Import> CreateImport(CreateImport data)
    {
        var response = await client.Execute(f => f.Imports.PostAsync(data)) ?? throw new ApiClientException();
        // The created import is nested one level deeper, under Value; a null Value or a holder
        // with no kind set both throw.
        var result =
            response.Value?.ImportRiverbird ?? (Import?)response.Value?.ImportPleasantPasswordServer ??
            response.Value?.ImportMicrosoft365 ??
            throw new ApiClientException();
        return Cleanup(result);
    }

    /// <summary>
    /// Mutates data in place. Only null fields are replaced; a field the caller already set, even
    /// with HasValue false, is left alone. Fields for every import kind are filled whatever kind
    /// importId refers to.
    /// </summary>
    public async Task<Import> UpdateImport(string importId, UpdateImport data)
    {
        if (data.NewName is null)
        {
            data.NewName = new StringUpdateValue { HasValue = false };
        }

        if (data.NewPaused is null)
        {
            data.NewPaused = new BooleanNullableUpdateValue { HasValue = false };
        }

        if (data.NewUrl is null)
        {
            data.NewUrl = new StringUpdateValue { HasValue = false };
        }

        if (data.NewUsername is null)
        {
            data.NewUsername = new StringUpdateValue { HasValue = false };
        }

        if (data.NewPassword is null)
        {
            data.NewPassword = new StringUpdateValue { HasValue = false };
        }

        if (data.NewVaultId is null)
        {
            data.NewVaultId = new StringUpdateValue { HasValue = false };
        }

        if (data.NewSupremoEnabled is null)
        {
            data.NewSupremoEnabled = new BooleanNullableUpdateValue { HasValue = false };
        }

        if (data.NewTeamViewerEnabled is null)
        {
            data.NewTeamViewerEnabled = new BooleanNullableUpdateValue { HasValue = false };
        }

        if (data.NewCredentialSourceId is null)
        {
            data.NewCredentialSourceId = new StringUpdateValue { HasValue = false };
        }

        if (data.NewEmployeeId is null)
        {
            data.NewEmployeeId = new StringUpdateValue { HasValue = false };
        }

        if (data.NewTenantId is null)
        {
            data.NewTenantId = new StringUpdateValue { HasValue = false };
        }

        if (data.NewClientId is null)
        {
            data.NewClientId = new StringUpdateValue { HasValue = false };
        }

        if (data.NewClientSecret is null)
        {
            data.NewClientSecret = new StringUpdateValue { HasValue = false };
        }

        if (data.NewCertificateFile is null)
        {
            data.NewCertificateFile = new UpdateFileUpdateValue { HasValue = false };
        }

        if (data.NewImportUsers is null)
        {
            data.NewImportUsers = new BooleanNullableUpdateValue { HasValue = false };
        }

        if (data.NewImportGroups is null)
        {
            data.NewImportGroups = new BooleanNullableUpdateValue { HasValue = false };
        }

        // The holder is resolved in the same kind order as GetImports, and an empty holder throws.
        var response = await client.Execute(f => f.Imports[importId].PostAsync(data)) ?? throw new ApiClientException();
        var result = response.ImportRiverbird ?? (Import?)response.ImportPleasantPasswordServer ?? response.ImportMicrosoft365 ??
                     throw new ApiClientException();
        return Cleanup(result);
    }

    public async Task DeleteImport(string importId, DeleteImport data)
    {
        // The response is not checked, so a null result raises no ApiClientException here.
        await client.Execute(f => f.Imports[importId].DeleteAsync(data));
    }

    public async Task<Import> ExecuteNow(string importId)
    {
        var response = await client.Execute(f => f.Imports[importId].Actions.ExecuteNow.PostAsync()) ??
                       throw new ApiClientException();
        var result = response.ImportRiverbird ?? (Import?)response.ImportPleasantPasswordServer ?? response.ImportMicrosoft365 ??
                     throw new ApiClientException();
        return Cleanup(result);
    }

    public async Task TestRiverbirdConnection(TestRiverbirdConnection data)
    {
        // As with DeleteImport, the result is discarded and a null response is not turned into an
        // exception.
        await client.Execute(f => f.Imports.Actions.TestRiverbirdConnection.PostAsync(data));
    }

    /// <summary>
    /// Changes the import in place and returns the same instance. The timestamp keeps its instant
    /// but is shown in the machine's zone, e.g. 12:00 UTC becomes 14:00 on a machine at UTC+2. An
    /// import with no latest result or no time is returned unchanged.
    /// </summary>
    private static Import Cleanup(Import f)
    {
        if (f.LatestResult?.At is not null)
        {
            f.LatestResult.At = TimeZoneInfo.ConvertTime(f.LatestResult.At.Value, TimeZoneInfo.Local);
        }

        return f;
    }

    /// <summary>
    /// Depth-first walk over the folder tree. Folders and VaultItems are defaulted to empty lists
    /// before use, so the recursive call and the inner loop never see null, and the recursion stops
    /// at folders with no subfolders. Credentials are filled both on each folder and on each of its
    /// vault items.
    /// </summary>
    internal static void Fixup(List<ImportOnDemandFolder> folders)
    {
        foreach (var folder in folders)
        {
            folder.Folders ??= [];
            folder.VaultItems ??= [];
            Fixup(folder.RdpCredential);
            Fixup(folder.SshCredential);
            Fixup(folder.WebsiteCredential);
            Fixup(folder.Folders);

            foreach (var vaultItem in folder.VaultItems)
            {
                Fixup(vaultItem.RdpCredential);
                Fixup(vaultItem.SshCredential);
                Fixup(vaultItem.WebsiteCredential);
            }
        }
    }

    /// <summary>
    /// A null credential is skipped. Otherwise its domain, username and password wrappers are
    /// filled, and then the password payload's own three fields are filled when the wrapper carries
    /// a value.
    /// </summary>
    internal static void Fixup(UpdateRdpCredential? rdpCredential)
    {
        if (rdpCredential is null)
        {
            return;
        }

        if (rdpCredential.NewDomain is null)
        {
            rdpCredential.NewDomain = new StringUpdateValue { HasValue = false };
        }

        if (rdpCredential.NewUsername is null)
        {
            rdpCredential.NewUsername = new StringUpdateValue { HasValue = false };
        }

        // The password wrapper must exist before the next step reads its Value, which is why it is
        // filled before that check.
        if (rdpCredential.NewPassword is null)
        {
            rdpCredential.NewPassword = new UpdatePasswordUpdateValue
            {
                HasValue = false
            };
        }

        // The empty property pattern binds password only when Value is non-null. A wrapper
        // created just above has a null Value, so the method returns there.
        if (rdpCredential.NewPassword.Value is not { } password)
        {
            return;
        }

        if (password.PlainTextPassword is null)
        {
            password.PlainTextPassword = new StringUpdateValue { HasValue = false };
        }

        if (password.CredentialSourceId is null)
        {
            password.CredentialSourceId = new StringUpdateValue { HasValue = false };
        }

        if (password.CredentialSourceExternalId is null)
        {
            password.CredentialSourceExternalId = new StringUpdateValue { HasValue = false };
        }
    }

    /// <summary>
    /// Same steps as the RDP overload, with a private key file wrapper in place of the domain.
    /// </summary>
    internal static void Fixup(UpdateSshCredential? sshCredential)
    {
        if (sshCredential is null)
        {
            return;
        }

        if (sshCredential.NewPrivateKey is null)
        {
            sshCredential.NewPrivateKey = new UpdateFileUpdateValue { HasValue = false };
        }

        if (sshCredential.NewUsername is null)
        {
            sshCredential.NewUsername = new StringUpdateValue { HasValue = false };
        }

        if (sshCredential.NewPassword is null)
        {
            sshCredential.NewPassword = new UpdatePasswordUpdateValue
            {
                HasValue = false
            };
        }

        if (sshCredential.NewPassword.Value is not { } password)
        {
            return;
        }

        if (password.PlainTextPassword is null)
        {
            password.PlainTextPassword = new StringUpdateValue { HasValue = false };
        }

        if (password.CredentialSourceId is null)
        {
            password.CredentialSourceId = new StringUpdateValue { HasValue = false };
        }

        if (password.CredentialSourceExternalId is null)
        {
            password.CredentialSourceExternalId = new StringUpdateValue { HasValue = false };
        }
    }

    /// <summary>
    /// Same steps as the RDP overload but without a domain, so only username and password are
    /// filled.
    /// </summary>
    internal static void Fixup(UpdateWebsiteCredential? websiteCredential)
    {
        if (websiteCredential is null)
        {
            return;
        }

        if (websiteCredential.NewUsername is null)
        {
            websiteCredential.NewUsername = new StringUpdateValue { HasValue = false };
        }

        if (websiteCredential.NewPassword is null)
        {
            websiteCredential.NewPassword = new UpdatePasswordUpdateValue
            {
                HasValue = false
            };
        }

        if (websiteCredential.NewPassword.Value is not { } password)
        {
            return;
        }

        if (password.PlainTextPassword is null)
        {
            password.PlainTextPassword = new StringUpdateValue { HasValue = false };
        }

        if (password.CredentialSourceId is null)
        {
            password.CredentialSourceId = new StringUpdateValue { HasValue = false };
        }

        if (password.CredentialSourceExternalId is null)
        {
            password.CredentialSourceExternalId = new StringUpdateValue { HasValue = false };
        }
    }
}
