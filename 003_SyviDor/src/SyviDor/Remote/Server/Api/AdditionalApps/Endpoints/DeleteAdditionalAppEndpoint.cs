using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Wolverine.Http;
using SyviDor.Remote.Server.Api.AdditionalApps.Entities;

namespace SyviDor.Remote.Server.Api.AdditionalApps.Endpoints;

public static class DeleteAdditionalAppEndpoint
{
    [Microsoft.AspNetCore.Mvc.ProducesResponseType(200)]
    [Microsoft.AspNetCore.Mvc.ProducesResponseType(404)]
    [Authorize(Policy = "AdditionalAppManagement")]
    [WolverineDelete("/api/additionalapps/{id}")]
    public static void Delete(
        [Wolverine.Http.Marten.Document("id")] AdditionalApp? entity,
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
