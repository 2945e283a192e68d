/*
 * Manages external credential sources and the credentials stored in them through the server.
 * Sources are listed, created, updated and deleted by id. ListCredentials returns a source's
 * folders, GetCredential fetches one external credential or null, and folders and credentials can
 * be created or updated inside a source.
 */
using SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources;
using SyviDor.Remote.Client.Internal.Generated.Api.Credentialsources.Item;
using SyviDor.Remote.Client.Internal.Generated.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyviDor.Remote.Client.Services.ApiClients;

public interface ICredentialSourceApiService
{
    Task<List<CredentialSource>> GetCredentialSources();

    Task<CredentialSource> CreateCredentialSource(CreateCredentialSource data);

    Task<CredentialSource> UpdateCredentialSource(string credentialSourceId, UpdateCredentialSource data);

    Task DeleteCredentialSource(string credentialSourceId);

    Task<List<CredentialSourceFolder>> ListCredentials(string credentialSourceId);

    /// <summary>
    /// Returns whether the Pleasant Password Server login for the given source succeeded.
    /// </summary>
    Task<bool> PleasantPasswordServerLogin(string credentialSourceId);

    Task InitializeKeeper(string credentialSourceId, InitializeKeeper request);
        
    Task<ExternalCredential?> GetCredential(string credentialSourceId, GetCredential credentials);

    Task CreateFolder(string credentialSourceId, CreateFolder data);
        
    Task CreateCredential(string credentialSourceId, CreateCredential data);
        
    Task UpdateCredential(string credentialSourceId, UpdateCredential data);
}
