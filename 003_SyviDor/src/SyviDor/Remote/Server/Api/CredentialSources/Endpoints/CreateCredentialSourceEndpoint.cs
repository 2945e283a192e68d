/*
 * Handles POST /api/credentialsources for callers who pass the "CredentialSources" policy. It
 * picks the concrete entity subtype from the request's Type, copies the name, queues the document
 * in the Marten session, and returns a creation response pointing at the new resource.
 */
using SyviDor.Remote.Server.Api.CredentialSources.Entities;
using Marten;
using Microsoft.AspNetCore.Authorization;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints;

public static class CreateCredentialSourceEndpoint
{
    [Authorize(Policy = "CredentialSources")]
    [WolverinePost("/api/credentialsources")]
    public static CreationResponse<CredentialSource> Post(
        CreateCredentialSource request,
        IDocumentSession session)
    {
        var credentialSource = CreateCredentialSource(request);
        credentialSource.Name = request.Name;

        // Store only queues the document in the session, and nothing in this method commits it.
        // The Id used in the location must already be set on the entity by this point.
        session.Store(credentialSource);
        return new CreationResponse<CredentialSource>($"/api/credentialsources/{credentialSource.Id}", credentialSource);
    }

    private static CredentialSource CreateCredentialSource(CreateCredentialSource request)
    {
        return request.Type switch
        {
            CredentialSourceType.PleasantPasswordServer => new CredentialSourcePleasantPasswordServer(),
            CredentialSourceType.Keeper => new CredentialSourceKeeper(),
        };
    }
}
