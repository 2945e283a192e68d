/*
 * Lists the folders and credentials of a stored credential source by handing it, with the Marten
 * session and the request's cancellation token, to the single loader whose CanHandle accepts it.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.CredentialSources.Entities;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints.Actions;

public static class ListCredentialsEndpoint
{
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status400BadRequest)]
    [WolverineGet("/api/credentialsources/{id}/actions/list-credentials")]
    [Authorize]
    public static async Task<List<CredentialSourceFolder>> GetCredentialSourceCredentials([Document(Required = true)] CredentialSource credentialSource, IEnumerable<ICredentialLoader> credentialLoaders, IDocumentSession documentSession, CancellationToken token)
    {
        // Single throws unless exactly one loader claims the source; no validation step filters
        // out unsupported types beforehand.
        var credentialLoader = credentialLoaders.Single(f => f.CanHandle(credentialSource));
        return await credentialLoader.GetCredentials(credentialSource, documentSession, token);
    }
}
