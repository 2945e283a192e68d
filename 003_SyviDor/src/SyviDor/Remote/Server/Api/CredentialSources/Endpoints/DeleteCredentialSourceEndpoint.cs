using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Wolverine.Http;
using SyviDor.Remote.Server.Api.CredentialSources.Entities;

namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints;

public static class DeleteCredentialSourceEndpoint
{
    [Microsoft.AspNetCore.Mvc.ProducesResponseType(200)]
    [Microsoft.AspNetCore.Mvc.ProducesResponseType(404)]
    [Authorize(Policy = "CredentialSources")]
    [WolverineDelete("/api/credentialsources/{id}")]
    public static void Delete(
        [Microsoft.AspNetCore.Mvc.FromRoute(Name = "Id")] CredentialSource? entity,
        Marten.IDocumentSession session)
    {
        // Null when no document matches the id; then nothing is deleted.
        if (entity != null)
        {
            // Only queued; applied when the session saves its changes.
            session.Delete(entity);
        }
    }
}
