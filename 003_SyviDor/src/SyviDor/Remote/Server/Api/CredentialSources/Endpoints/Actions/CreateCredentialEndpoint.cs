/*
 * Adds a credential entry to a stored credential source through an authorized POST action.
 * Wolverine loads the source document named by the route id, the handler picks the loader whose
 * CanHandle accepts that source and passes it the request fields and session, and a
 * NotSupportedException from that work becomes a plain 400.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.CredentialSources.Entities;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints.Actions;

public class CreateCredentialEndpoint
{
    [Authorize]
    [WolverinePost("/api/credentialsources/{id}/actions/create-credential")]
    [ProducesResponseType<ProblemDetails>(400)]
    public static async Task<Results<Ok, BadRequest>> Create([Document(Required = true)] CredentialSource credentialSource, CreateCredential request,
        IEnumerable<ICredentialLoader> credentialLoaders,
        IDocumentSession documentSession, CancellationToken token)
    {
        try
        {
            // Single throws when no loader or more than one matches, and that exception is not
            // caught here, so it does not become a 400.
            var credentialLoader = credentialLoaders.Single(f => f.CanHandle(credentialSource));
            await credentialLoader.CreateEntry(credentialSource, request.FolderExternalId, request.Name, request.Username, request.Password, request.Notes,
                documentSession, token);
            return TypedResults.Ok();
        }
        catch (NotSupportedException)
        {
            return TypedResults.BadRequest();
        }
    }
}
