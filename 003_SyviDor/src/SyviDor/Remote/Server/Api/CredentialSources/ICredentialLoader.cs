/*
 * Defines how the server reads and writes credentials held in an external credential source, plus
 * a generic base class that ties one loader to one source subtype. Each call takes a
 * CredentialSource, the Marten document session and a cancellation token. CredentialLoader<T>
 * answers CanHandle with a type test, casts the source to T and forwards to a protected abstract
 * overload with the same name. Callers must check CanHandle before calling any other member.
 * Otherwise the cast throws InvalidCastException for a source of the wrong type.
 */
using SyviDor.Remote.Server.Api.CredentialSources.Entities;
using Marten;

namespace SyviDor.Remote.Server.Api.CredentialSources;

public interface ICredentialLoader
{
    /// <summary>
    /// Static so it can be read as ICredentialLoader.DetailsSeparator without a loader instance. It
    /// is readonly rather than const, so its value is read at run time.
    /// </summary>
    public static readonly string DetailsSeparator = " → ";

    public bool CanHandle(CredentialSource credentialSource);

    public Task<List<CredentialSourceFolder>> GetCredentials(CredentialSource credentialSource,
        IDocumentSession documentSession, CancellationToken token);

    /// <summary>
    /// The default token applies only when the call is made through the interface type.
    /// CredentialLoader&lt;T&gt;'s public GetCredential and GetDetails declare no default, so a
    /// call on the class itself must pass a token.
    /// </summary>
    public Task<CredentialSourceCredential> GetCredential(CredentialSource credentialSource,
        string externalId, IDocumentSession documentSession, CancellationToken token = default);

    /// <summary>
    /// The comment argument is optional and is handed to the implementation unchanged. GetPassword
    /// below takes it the same way.
    /// </summary>
    public Task<string?> GetUsername(CredentialSource credentialSource,
        string externalId, string? comment, IDocumentSession documentSession, CancellationToken token);

    public Task<string?> GetPassword(CredentialSource credentialSource,
        string externalId, string? comment, IDocumentSession documentSession, CancellationToken token);

    public Task<string?> GetDetails(CredentialSource credentialSource, string externalId,
        IDocumentSession documentSession, CancellationToken token = default);

    public Task<string?> GetTOTP(CredentialSource credentialSource, string externalId,
        IDocumentSession documentSession, CancellationToken token);

    public Task CreateFolder(CredentialSource credentialSource, string? parentFolderExternalId, string name,
        string notes, IDocumentSession documentSession, CancellationToken token);

    public Task CreateEntry(CredentialSource credentialSource, string folderExternalId, string name,
        string? username, string? password, string? notes, IDocumentSession documentSession, CancellationToken token);

    public Task UpdateEntry(CredentialSource credentialSource, string externalId, string? name, string username,
        string password, string? notes, string? url, IDocumentSession documentSession, CancellationToken token);
}

/// <summary>
/// Subclasses implement only the protected overloads taking T. The public members satisfy
/// ICredentialLoader by casting and forwarding, so each source type needs one subclass.
/// </summary>
public abstract class CredentialLoader<T> : ICredentialLoader where T : CredentialSource
{
    /// <summary>
    /// These overloads share names with the public members. When the argument is typed T, overload
    /// resolution picks them, because the identity conversion to T beats the conversion to
    /// CredentialSource.
    /// </summary>
    protected abstract Task<List<CredentialSourceFolder>> GetCredentials(T credentialSource,
        IDocumentSession documentSession, CancellationToken token);

    protected abstract Task<CredentialSourceCredential> GetCredential(T credentialSource, string externalId,
        IDocumentSession documentSession, CancellationToken token);

    protected abstract Task<string?> GetUsername(T credentialSource, string externalId, string? comment,
        IDocumentSession documentSession, CancellationToken token);

    protected abstract Task<string?> GetPassword(T credentialSource, string externalId, string? comment,
        IDocumentSession documentSession, CancellationToken token);

    protected abstract Task<string?> GetDetails(T credentialSource, string externalId,
        IDocumentSession documentSession, CancellationToken token);

    protected abstract Task<string?> GetTOTP(T credentialSource, string externalId,
        IDocumentSession documentSession, CancellationToken token);

    protected abstract Task CreateFolder(T credentialSource, string? parentFolderExternalId,
        string name, string notes, IDocumentSession documentSession, CancellationToken token);

    protected abstract Task CreateEntry(T credentialSource, string folderExternalId, string name,
        string? username, string? password, string? notes, IDocumentSession documentSession, CancellationToken token);

    protected abstract Task UpdateEntry(T credentialSource, string externalId, string? name, string username,
        string password, string? notes, string? url, IDocumentSession documentSession, CancellationToken token);

    public bool CanHandle(CredentialSource credentialSource)
    {
        // Instances of types derived from T also match, and a null source gives false.
        return credentialSource is T;
    }

    public async Task<List<CredentialSourceFolder>> GetCredentials(CredentialSource credentialSource,
        IDocumentSession documentSession, CancellationToken token)
    {
        // The (T) cast is what selects the protected overload. Without it, the call resolves to
        // this same public method and recurses forever. Because this method is async, a failed
        // cast surfaces as a faulted task rather than a synchronous throw.
        return await GetCredentials((T)credentialSource, documentSession, token);
    }

    public Task<CredentialSourceCredential> GetCredential(
        CredentialSource credentialSource, string externalId,
        IDocumentSession documentSession, CancellationToken token)
    {
        // Unlike GetCredentials, this returns the task directly. A wrong source type therefore
        // throws InvalidCastException right at the call, before any task exists. The same holds
        // for every forwarding method below.
        return GetCredential((T)credentialSource, externalId, documentSession, token);
    }

    public Task<string?> GetUsername(CredentialSource credentialSource, string externalId, string? comment,
        IDocumentSession documentSession, CancellationToken token)
    {
        return GetUsername((T)credentialSource, externalId, comment, documentSession, token);
    }

    public Task<string?> GetPassword(CredentialSource credentialSource, string externalId, string? comment,
        IDocumentSession documentSession, CancellationToken token)
    {
        return GetPassword((T)credentialSource, externalId, comment, documentSession, token);
    }

    public Task<string?> GetDetails(CredentialSource credentialSource, string externalId,
        IDocumentSession documentSession, CancellationToken token)
    {
        return GetDetails((T)credentialSource, externalId, documentSession, token);
    }

    public Task<string?> GetTOTP(CredentialSource credentialSource, string externalId,
        IDocumentSession documentSession, CancellationToken token)
    {
        return GetTOTP((T)credentialSource, externalId, documentSession, token);
    }

    public Task CreateFolder(
        CredentialSource credentialSource, string? parentFolderExternalId, string name, string notes,
        IDocumentSession documentSession, CancellationToken token)
    {
        return CreateFolder((T)credentialSource, parentFolderExternalId, name, notes, documentSession, token);
    }

    public Task CreateEntry(CredentialSource credentialSource, string folderExternalId, string name,
        string? username, string? password, string? notes, IDocumentSession documentSession, CancellationToken token)
    {
        return CreateEntry((T)credentialSource, folderExternalId, name, username, password, notes, documentSession,
            token);
    }

    public Task UpdateEntry(CredentialSource credentialSource, string externalId, string? name, string username,
        string password, string? notes, string? url, IDocumentSession documentSession, CancellationToken token)
    {
        return UpdateEntry((T)credentialSource, externalId, name, username, password, notes, url, documentSession,
            token);
    }
}
