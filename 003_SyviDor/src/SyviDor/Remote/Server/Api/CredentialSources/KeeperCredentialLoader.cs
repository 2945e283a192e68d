/*
 * Reads credentials through the injected keeper service and maps them into the folder and
 * credential shapes the base loader works with. Every read first calls GetConfig, which needs a
 * stored config and registers the source with the document session, then asks the service for
 * folders, secrets or both. Listing returns one root that holds the shared folders sorted by name,
 * and each folder holds its records sorted by title. Lookups by external id take one typed field
 * from the matching record, and the create and update operations throw NotSupportedException.
 */
using Marten;
using Microsoft.AspNetCore.WebUtilities;
using OtpNet;
using SyviDor.Remote.Server.Api.CredentialSources.Entities;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using SecretsManager;

namespace SyviDor.Remote.Server.Api.CredentialSources;

public class KeeperCredentialLoader(IKeeperService keeper) : CredentialLoader<CredentialSourceKeeper>
{
    protected override async Task<List<CredentialSourceFolder>> GetCredentials(CredentialSourceKeeper credentialSource, IDocumentSession documentSession, CancellationToken token)
    {
        var config = GetConfig(credentialSource, documentSession);
        var folders = await keeper.GetFolders(config);
        // The secrets request is default-constructed here, while the single-record lookups below
        // pass the external id, so records from every folder can be placed by ToFolder.
        var secrets = await keeper.GetSecrets(config, new());

        // The root is synthetic: it has an empty external id, holds the folders as children and
        // holds no credentials itself.
        CredentialSourceFolder root = new(
            Texts.KeeperCredentialLoader_GetCredentials_SharedFolders,
            string.Empty,
            null,
            [
                .. folders
                   .OrderBy(f => f.Name)
                   .Select(f => ToFolder(f, secrets))
            ],
            []
        );

        return [root];
    }

    protected override async Task<CredentialSourceCredential?> GetCredential(CredentialSourceKeeper credentialSource, string externalId, IDocumentSession documentSession, CancellationToken token)
    {
        var config = GetConfig(credentialSource, documentSession);
        var secrets = await keeper.GetSecrets(config, new([externalId]));
        // The uid is matched again on the result, so a record that is absent gives null instead of
        // throwing.
        var record = secrets.Records.FirstOrDefault(r => r.RecordUid == externalId);

        return record == null ? null : ToCredential(record);
    }

    protected override async Task<string> GetUsername(CredentialSourceKeeper credentialSource, string externalId, string? comment, IDocumentSession documentSession, CancellationToken token)
    {
        var config = GetConfig(credentialSource, documentSession);
        var secrets = await keeper.GetSecrets(config, new([externalId]));
        var record = secrets.Records.FirstOrDefault(r => r.RecordUid == externalId);

        // Takes the first value of the first "login" field; a missing record, field list, field or
        // value falls through to an empty string rather than null.
        return record?.Data?.fields
            ?.FirstOrDefault(f => f.type == "login")
            ?.value
            ?.FirstOrDefault()
            ?.ToString()
            ?? string.Empty;
    }

    protected override async Task<string> GetPassword(CredentialSourceKeeper credentialSource, string externalId, string? comment, IDocumentSession documentSession, CancellationToken token)
    {
        var config = GetConfig(credentialSource, documentSession);
        var secrets = await keeper.GetSecrets(config, new([externalId]));
        var record = secrets.Records.FirstOrDefault(r => r.RecordUid == externalId);

        return record?.Data?.fields
            ?.FirstOrDefault(f => f.type == "password")
            ?.value
            ?.FirstOrDefault()
            ?.ToString()
            ?? string.Empty;
    }

    protected override async Task<string?> GetDetails(CredentialSourceKeeper credentialSource, string externalId, IDocumentSession documentSession, CancellationToken token)
    {
        var config = GetConfig(credentialSource, documentSession);
        var secrets = await keeper.GetSecrets(config, new([externalId]));
        var record = secrets.Records.FirstOrDefault(r => r.RecordUid == externalId);
        var folders = await keeper.GetFolders(config);
        // Details are the name of the folder holding the record, or null when no listed folder has
        // a matching uid.
        var folder = folders.FirstOrDefault(f => f.FolderUid == record?.FolderUid);

        return folder?.Name;
    }

    protected override async Task<string?> GetTOTP(CredentialSourceKeeper credentialSource, string externalId, IDocumentSession documentSession, CancellationToken token)
    {
        var config = GetConfig(credentialSource, documentSession);
        var secrets = await keeper.GetSecrets(config, new([externalId]));
        var record = secrets.Records.FirstOrDefault(r => r.RecordUid == externalId);
        var url = record?.Data?.fields
            ?.FirstOrDefault(f => f.type == "oneTimeCode")
            ?.value
            ?.FirstOrDefault()
            ?.ToString();

        if (url == null)
        {
            return null;
        }

        // The field holds a URI whose query carries the TOTP settings; new Uri throws if the
        // stored value is not an absolute URI, and the "secret" indexer throws if that key is
        // absent.
        var parameters = QueryHelpers.ParseQuery(new Uri(url).Query);
        var secret = parameters["secret"];
        var algorithm = GetHashMode(parameters.GetValueOrDefault("algorithm"));
        // A missing or non-numeric value makes TryParse fail, so "digits=8" gives 8 while no
        // digits key gives 6, and the period falls back to 30 seconds the same way.
        var digits = int.TryParse(parameters.GetValueOrDefault("digits"), out var d) ? d : 6;
        var period = int.TryParse(parameters.GetValueOrDefault("period"), out var p) ? p : 30;
        var totp = new Totp(Base32Encoding.ToBytes(secret), period, algorithm, digits);

        // The code is computed from the current time on each call, so two calls near a period
        // boundary can differ.
        return totp.ComputeTotp();
    }

    /// <summary>
    /// The source is read-only here, so every write operation throws.
    /// </summary>
    protected override Task CreateFolder(CredentialSourceKeeper credentialSource, string? parentFolderExternalId, string name, string? notes, IDocumentSession documentSession, CancellationToken token)
    {
        throw new NotSupportedException();
    }

    protected override Task CreateEntry(CredentialSourceKeeper credentialSource, string folderExternalId, string name, string? username, string? password, string? notes, IDocumentSession documentSession, CancellationToken token)
    {
        throw new NotSupportedException();
    }

    protected override Task UpdateEntry(CredentialSourceKeeper credentialSource, string externalId, string name, string? username, string? password, string? notes, string? url, IDocumentSession documentSession, CancellationToken token)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Throws when the source has not been initialised; otherwise it hands back the source's own
    /// Config dictionary, not a copy.
    /// </summary>
    private Dictionary<string, string> GetConfig(CredentialSourceKeeper credentialSource, IDocumentSession documentSession)
    {
        if (credentialSource.Config == null)
        {
            throw new KeeperInitializationRequiredException(credentialSource.Id);
        }

        // Registers the source with the session so it is written on the next save.
        documentSession.Store(credentialSource);

        return credentialSource.Config;
    }

    /// <summary>
    /// Each folder is flat: it gets no subfolders and only the records whose FolderUid equals its
    /// own, so records outside every listed folder are not shown.
    /// </summary>
    private CredentialSourceFolder ToFolder(KeeperFolder folder, KeeperSecrets secrets) => new(
        folder.Name,
        folder.FolderUid,
        string.Empty,
        [],
        [
            .. secrets
               .Records
               .Where(r => r.FolderUid == folder.FolderUid)
               .OrderBy(f => f.Data.title)
               .Select(ToCredential)
        ]
    );

    /// <summary>
    /// Username and URL are the first values of the first "login" and "url" fields, and either is
    /// null when that field is missing.
    /// </summary>
    private CredentialSourceCredential ToCredential(KeeperRecord record) => new(
        record.Data.title,
        record.RecordUid,
        record.Data.fields
            ?.FirstOrDefault(f => f.type == "login")
            ?.value
            ?.FirstOrDefault()
            ?.ToString(),
        record.Data.fields
            ?.FirstOrDefault(f => f.type == "url")
            ?.value
            ?.FirstOrDefault()
            ?.ToString(),
        record.Data.notes
    );

    /// <summary>
    /// Matching ignores case, so "SHA256" gives Sha256, while null or an unknown name such as "md5"
    /// falls back to Sha1.
    /// </summary>
    internal static OtpHashMode GetHashMode(string? algorithm) => algorithm?.ToLowerInvariant() switch
    {
        "sha1" => OtpHashMode.Sha1,
        "sha256" => OtpHashMode.Sha256,
        "sha512" => OtpHashMode.Sha512,
        _ => OtpHashMode.Sha1,
    };
}
