/*
 * Serves credential-source operations for CredentialSourcePleasantPasswordServer documents through
 * IPleasantPasswordService. Each operation resolves the current user, reads the source URL, and
 * obtains a usable access token for that employee. The token step may refresh the token and
 * re-store the source in the caller's document session, so that session must be saved for the
 * refresh to persist. Service auth failures become PleasantPasswordServerLoginRequiredException
 * carrying the source id. A service error with the exact message "Cannot find the requested
 * entry." becomes PleasantPasswordServerEntryMissingException. Expired entries are left out of
 * folder listings and rejected when fetched one at a time.
 */
using System.Text;

using Marten;

using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.CredentialSources.Entities;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Server.Api.CredentialSources;

public class PleasantPasswordCredentialLoader(
    IPersistedCryptoService persistedCryptoService,
    SyviDor.Remote.Server.Services.IPleasantPasswordService pleasantPasswordService,
    ICurrentUserService currentUserService,
    System.TimeProvider timeProvider)
    : CredentialLoader<CredentialSourcePleasantPasswordServer>
{
    /// <summary>
    /// Lists folders for whoever is the current user. RequiredCurrentUser supplies the employee id
    /// that selects the token record.
    /// </summary>
    protected override async Task<List<CredentialSourceFolder>> GetCredentials(
        CredentialSourcePleasantPasswordServer credentialSource,
        IDocumentSession documentSession,
        CancellationToken token)
    {
        var currentUser = currentUserService.RequiredCurrentUser;

        return await GetCredentialsForEmployee(credentialSource, currentUser.Id, documentSession, token);
    }

    /// <summary>
    /// Public so a caller can load the tree for an explicit employee id instead of the current
    /// user. The result is always a one-element list holding the server's root folder converted
    /// with ToFolder.
    /// </summary>
    public async Task<List<CredentialSourceFolder>> GetCredentialsForEmployee(
        CredentialSourcePleasantPasswordServer credentialSource,
        string employeeId,
        IDocumentSession documentSession,
        CancellationToken token)
    {
        try
        {
            // GetUrl runs before the token lookup. A source without a URL therefore fails with
            // InvalidOperationException rather than a login-required error.
            var url = GetUrl(credentialSource);
            var accessToken = await GetAccessToken(credentialSource, employeeId, documentSession);
            var folder = await pleasantPasswordService.GetFolders(url, accessToken);
            return new List<CredentialSourceFolder>(1) { ToFolder(folder) };
        }
        catch (PleasantPasswordServerAuthFailedException)
        {
            // Any auth failure, from the folder call or from a token refresh inside
            // GetAccessToken, is reported to the client as "login required" for this source.
            throw new PleasantPasswordServerLoginRequiredException(credentialSource.Id);
        }
    }

    protected override async Task<CredentialSourceCredential> GetCredential(
        CredentialSourcePleasantPasswordServer credentialSource,
        string externalId,
        IDocumentSession documentSession,
        CancellationToken token)
    {
        try
        {
            var currentUser = currentUserService.RequiredCurrentUser;
            var url = GetUrl(credentialSource);
            var accessToken = await GetAccessToken(credentialSource, currentUser.Id, documentSession);
            // externalId must be a GUID string; the "B" braces format produced by ToCredential
            // parses back here. Anything else makes Guid.Parse throw FormatException, which
            // neither catch handles.
            var credential = await pleasantPasswordService.GetEntry(url, accessToken, Guid.Parse(externalId));
            // An entry past its Expires time is refused with
            // PleasantPasswordServerEntryExpiredException even though the server returned it.
            ThrowIfExpired(credential);

            return ToCredential(credential);
        }
        catch (PleasantPasswordServerAuthFailedException)
        {
            throw new PleasantPasswordServerLoginRequiredException(credentialSource.Id);
        }
        catch (PleasantPasswordServerErrorResponseException exception) when (exception.ErrorMessage == "Cannot find the requested entry.")
        {
            throw new PleasantPasswordServerEntryMissingException();
        }
    }

    protected override async Task<string> GetUsername(
        CredentialSourcePleasantPasswordServer credentialSource,
        string externalId,
        string comment,
        IDocumentSession documentSession,
        CancellationToken token)
    {
        try
        {
            var currentUser = currentUserService.RequiredCurrentUser;
            var url = GetUrl(credentialSource);
            var accessToken = await GetAccessToken(credentialSource, currentUser.Id, documentSession);
            var credential = await pleasantPasswordService.GetEntry(url, accessToken, Guid.Parse(externalId));
            ThrowIfExpired(credential);

            // A null username on the entry is returned as an empty string, so callers never
            // receive null.
            return credential.Username ?? string.Empty;
        }
        catch (PleasantPasswordServerAuthFailedException)
        {
            throw new PleasantPasswordServerLoginRequiredException(credentialSource.Id);
        }
        catch (PleasantPasswordServerErrorResponseException exception) when (exception.ErrorMessage == "Cannot find the requested entry.")
        {
            throw new PleasantPasswordServerEntryMissingException();
        }
    }

    protected override async Task<string> GetPassword(
        CredentialSourcePleasantPasswordServer credentialSource,
        string externalId,
        string comment,
        IDocumentSession documentSession,
        CancellationToken token)
    {
        try
        {
            var currentUser = currentUserService.RequiredCurrentUser;
            var url = GetUrl(credentialSource);
            var accessToken = await GetAccessToken(credentialSource, currentUser.Id, documentSession);
            var credential = await pleasantPasswordService.GetEntry(url, accessToken, Guid.Parse(externalId));
            // The entry is fetched first only to apply the expiry check. The password call below
            // would not reject an expired entry on its own.
            ThrowIfExpired(credential);

            // The caller-supplied comment is passed through to the server along with the password
            // request.
            return await pleasantPasswordService.GetPassword(url, accessToken, Guid.Parse(externalId), comment);
        }
        catch (PleasantPasswordServerAuthFailedException)
        {
            throw new PleasantPasswordServerLoginRequiredException(credentialSource.Id);
        }
        catch (PleasantPasswordServerErrorResponseException exception) when (exception.ErrorMessage == "Cannot find the requested entry.")
        {
            throw new PleasantPasswordServerEntryMissingException();
        }
    }

    /// <summary>
    /// Builds the folder path of an entry, from the root down to the folder that directly holds it.
    /// Entry expiry is not checked here.
    /// </summary>
    protected override async Task<string?> GetDetails(
        CredentialSourcePleasantPasswordServer credentialSource,
        string externalId,
        IDocumentSession documentSession,
        CancellationToken token)
    {
        try
        {
            var credentialId = Guid.Parse(externalId);
            var currentUser = currentUserService.RequiredCurrentUser;
            var url = GetUrl(credentialSource);
            var accessToken = await GetAccessToken(credentialSource, currentUser.Id, documentSession);
            var folder = await pleasantPasswordService.GetFolders(url, accessToken);

            // The pool is the root folder plus whatever Flatten yields from its children. It
            // serves both to find the entry's folder and to walk back up through parents.
            var folders = new[] { folder }
                .Concat(folder.Children.Flatten(f => f.Children))
                .ToList();

            // The first folder whose Credentials contain the entry's GUID is taken as its
            // location.
            var currentFolder = folders.FirstOrDefault(f => f.Credentials.Any(d => d.Id == credentialId));

            if (currentFolder is null)
            {
                // An id that appears in no folder yields null rather than an exception.
                return null;
            }

            StringBuilder sb = new();

            // The loop walks upward, prepending each folder name. Example: entry in "Servers"
            // under "Team" under "Root" gives "Servers", then "Team" + separator + "Servers", then
            // "Root" + separator + "Team" + separator + "Servers".
            while (currentFolder is not null)
            {
                if (sb.Length > 0)
                {
                    // A separator goes in only once a name is already present, so the path never
                    // starts or ends with one.
                    sb.Insert(0, ICredentialLoader.DetailsSeparator);
                }

                sb.Insert(0, currentFolder.Name);
                // The parent is the pool folder whose Children contain the current folder. The
                // root has none, which ends the loop.
                currentFolder = folders.FirstOrDefault(f => f.Children.Contains(currentFolder));
            }

            return sb.ToString();
        }
        catch (PleasantPasswordServerAuthFailedException)
        {
            throw new PleasantPasswordServerLoginRequiredException(credentialSource.Id);
        }
        catch (PleasantPasswordServerErrorResponseException exception) when (exception.ErrorMessage == "Cannot find the requested entry.")
        {
            throw new PleasantPasswordServerEntryMissingException();
        }
    }

    /// <summary>
    /// Returns the current one-time code for the entry, or null when it has no TOTP secret.
    /// </summary>
    protected override async Task<string?> GetTOTP(
        CredentialSourcePleasantPasswordServer credentialSource,
        string externalId,
        IDocumentSession documentSession,
        CancellationToken token)
    {
        try
        {
            var currentUser = currentUserService.RequiredCurrentUser;
            var url = GetUrl(credentialSource);
            var accessToken = await GetAccessToken(credentialSource, currentUser.Id, documentSession);
            var credential = await pleasantPasswordService.GetEntry(url, accessToken, Guid.Parse(externalId));
            ThrowIfExpired(credential);

            // A null, empty or whitespace secret means the entry has no TOTP configured.
            if (string.IsNullOrWhiteSpace(credential.TOTPSecret))
            {
                return null;
            }

            // The secret is Base32-decoded and the code is computed with SHA-1. Period and digit
            // count fall back to 30 seconds and 6 digits when the entry leaves them unset.
            var totp = new OtpNet.Totp(OtpNet.Base32Encoding.ToBytes(credential.TOTPSecret), credential.TOTPPeriod ?? 30, OtpNet.OtpHashMode.Sha1, credential.TOTPDigits ?? 6);
            return totp.ComputeTotp();

        }
        catch (PleasantPasswordServerAuthFailedException)
        {
            throw new PleasantPasswordServerLoginRequiredException(credentialSource.Id);
        }
        catch (PleasantPasswordServerErrorResponseException exception) when (exception.ErrorMessage == "Cannot find the requested entry.")
        {
            throw new PleasantPasswordServerEntryMissingException();
        }
    }

    /// <summary>
    /// Creates a subfolder under the folder identified by parentFolderExternalId. This method maps
    /// only auth failures; other service errors propagate unchanged.
    /// </summary>
    protected override async Task CreateFolder(
        CredentialSourcePleasantPasswordServer credentialSource,
        string parentFolderExternalId,
        string name,
        string notes,
        IDocumentSession documentSession,
        CancellationToken token)
    {
        try
        {
            var currentUser = currentUserService.RequiredCurrentUser;
            var url = GetUrl(credentialSource);
            var accessToken = await GetAccessToken(credentialSource, currentUser.Id, documentSession);
            // The parent id must parse as a GUID, such as the "B" form produced by ToFolder.
            var ppParentFolderId = Guid.Parse(parentFolderExternalId);
            await pleasantPasswordService.CreateFolder(url, accessToken, ppParentFolderId, name, notes);
        }
        catch (PleasantPasswordServerAuthFailedException)
        {
            throw new PleasantPasswordServerLoginRequiredException(credentialSource.Id);
        }
    }

    /// <summary>
    /// Creates an entry in the given folder. As with CreateFolder, only auth failures are
    /// translated.
    /// </summary>
    protected override async Task CreateEntry(
        CredentialSourcePleasantPasswordServer credentialSource,
        string folderExternalId,
        string name,
        string username,
        string password,
        string notes,
        IDocumentSession documentSession,
        CancellationToken token)
    {
        try
        {
            var currentUser = currentUserService.RequiredCurrentUser;
            var url = GetUrl(credentialSource);
            var accessToken = await GetAccessToken(credentialSource, currentUser.Id, documentSession);
            var ppFolderId = Guid.Parse(folderExternalId);
            await pleasantPasswordService.CreateEntry(url, accessToken, ppFolderId, name, username, password, notes);
        }
        catch (PleasantPasswordServerAuthFailedException)
        {
            throw new PleasantPasswordServerLoginRequiredException(credentialSource.Id);
        }
    }

    /// <summary>
    /// The url parameter is the entry's own URL field. The server address is read separately into
    /// credentialSourceUrl to keep the two apart.
    /// </summary>
    protected override async Task UpdateEntry(
        CredentialSourcePleasantPasswordServer credentialSource,
        string externalId,
        string name,
        string username,
        string password,
        string notes,
        string url,
        IDocumentSession documentSession,
        CancellationToken token)
    {
        try
        {
            var currentUser = currentUserService.RequiredCurrentUser;
            var credentialSourceUrl = GetUrl(credentialSource);
            var accessToken = await GetAccessToken(credentialSource, currentUser.Id, documentSession);
            await pleasantPasswordService.UpdateEntry(credentialSourceUrl, accessToken, Guid.Parse(externalId), name, username, password, notes, url);
        }
        catch (PleasantPasswordServerAuthFailedException)
        {
            throw new PleasantPasswordServerLoginRequiredException(credentialSource.Id);
        }
        catch (PleasantPasswordServerErrorResponseException exception) when (exception.ErrorMessage == "Cannot find the requested entry.")
        {
            throw new PleasantPasswordServerEntryMissingException();
        }
    }

    /// <summary>
    /// Returns the configured server URL. A null, empty or whitespace URL throws
    /// InvalidOperationException, with a localized message formatted with the source's name.
    /// </summary>
    private string GetUrl(CredentialSourcePleasantPasswordServer credentialSource)
    {
        if (string.IsNullOrWhiteSpace(credentialSource.Url))
        {
            throw new InvalidOperationException(Resources.Localization.Texts.PleasantPasswordCredentialLoader_GetUrl_NoUrl.Format(credentialSource.Name));
        }
        return credentialSource.Url;
    }

    /// <summary>
    /// Returns a decrypted access token for the employee and refreshes it first when needed. A
    /// refresh replaces both stored tokens and the expiry, then re-stores the whole source document
    /// in the session.
    /// </summary>
    private async Task<string> GetAccessToken(
        CredentialSourcePleasantPasswordServer credentialSource,
        string employeeId,
        IDocumentSession documentSession)
    {
        // Get credentials for employee.
        var credentials = credentialSource.EmployeeAuths.SingleOrDefault(f => f.EmployeeId == employeeId);
        // An employee with no token record has never logged in to this source. SingleOrDefault
        // also throws InvalidOperationException if two records share the employee id.
        if (credentials is null)
        {
            throw new PleasantPasswordServerLoginRequiredException(credentialSource.Id);
        }

        // Check for existing access token
        var accessToken = persistedCryptoService.Decrypt(credentials.EncryptedAccessToken, KeyPurpose.PleasantPasswordServerAccessToken);

        // If access token is missing or is going to expire in less than 5 minutes, refresh it.
        if (string.IsNullOrWhiteSpace(accessToken) || credentials.ExpiresAt is null || credentials.ExpiresAt.Value - timeProvider.GetUtcNow() < TimeSpan.FromMinutes(5))
        {
            // Refresh triggers when the token is blank, the expiry is unknown, or less than five
            // minutes remain. For example, ExpiresAt 10:03 with now 10:00 leaves 3 minutes, so it
            // refreshes; an already expired token gives a negative span and also refreshes.
            var refreshToken = persistedCryptoService.Decrypt(credentials.EncryptedRefreshToken, KeyPurpose.PleasantPasswordServerRefreshToken);

            // Without a usable refresh token the only way forward is a new login.
            if (string.IsNullOrWhiteSpace(refreshToken))
            {
                throw new PleasantPasswordServerLoginRequiredException(credentialSource.Id);
            }

            var url = GetUrl(credentialSource);
            // An auth failure here propagates to the calling operation's catch and becomes a
            // login-required error.
            var refreshResult = await pleasantPasswordService.RefreshToken(url, refreshToken);
            accessToken = refreshResult.AccessToken;
            credentials.EncryptedAccessToken = persistedCryptoService.Encrypt(refreshResult.AccessToken, KeyPurpose.PleasantPasswordServerAccessToken);
            credentials.ExpiresAt = refreshResult.Expires;
            credentials.EncryptedRefreshToken = persistedCryptoService.Encrypt(refreshResult.RefreshToken, KeyPurpose.PleasantPasswordServerRefreshToken);
            // The refreshed tokens are only queued in the session, so they are lost unless the
            // caller saves it.
            documentSession.Store(credentialSource);
        }

        return accessToken;
    }

    /// <summary>
    /// Converts a server folder recursively into CredentialSourceFolder. Ids are formatted as
    /// braced GUIDs ("B"), subfolders and entries are sorted by name, and expired entries are
    /// dropped.
    /// </summary>
    private CredentialSourceFolder ToFolder(PleasantPasswordFolder folder)
    {
        return new CredentialSourceFolder(
            folder.Name,
            folder.Id.ToString("B"),
            folder.Notes,
            folder.Children.OrderBy(f => f.Name).Select(ToFolder).ToList(),
            folder.Credentials.Where(f => !IsExpired(f)).OrderBy(f => f.Name).Select(ToCredential).ToList());
    }

    /// <summary>
    /// Maps the entry's name, braced-GUID id, username, URL and notes. Password and TOTP are not
    /// included and are fetched through their own methods.
    /// </summary>
    private CredentialSourceCredential ToCredential(PleasantPasswordEntry credential)
    {
        return new CredentialSourceCredential(
            credential.Name,
            credential.Id.ToString("B"),
            credential.Username,
            credential.Url,
            credential.Notes);
    }

    /// <summary>
    /// An entry with no Expires value never counts as expired.
    /// </summary>
    private bool IsExpired(PleasantPasswordEntry credential)
    {
        if (credential.Expires.HasValue)
        {
            // Expires is compared with the current instant. DateTimeOffset comparison uses the
            // absolute time, so offsets do not affect the result.
            return credential.Expires.Value < DateTimeOffset.Now;
        }

        return false;
    }

    /// <summary>
    /// Used by the single-entry operations to refuse expired entries, reporting the entry's name in
    /// the exception.
    /// </summary>
    private void ThrowIfExpired(PleasantPasswordEntry credential)
    {
        if (IsExpired(credential))
        {
            throw new PleasantPasswordServerEntryExpiredException(credential.Name);
        }
    }
}
