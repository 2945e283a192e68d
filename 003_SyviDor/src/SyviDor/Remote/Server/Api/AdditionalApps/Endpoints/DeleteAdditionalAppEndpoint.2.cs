/*
 * Deletes one additional app, and every VaultItemAdditionalApp link that points at it, for callers
 * who pass the AdditionalAppManagement policy.
 */
using Marten;
using SyviDor.Remote.Server.Api.AdditionalApps.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using Microsoft.AspNetCore.Authorization;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.AdditionalApps.Endpoints;

public static class DeleteAdditionalAppEndpoint
{
    [Authorize(Policy = "AdditionalAppManagement")]
    [WolverineDelete("/api/additionalapps/{id}")]
    public static void Delete([Document(Required = true, MaybeSoftDeleted = false)] AdditionalApp app, IDocumentSession session)
    {
        // Both deletions are queued on the same session, so the app and its links are written in
        // one save.
        session.Delete(app);
        session.DeleteWhere<VaultItemAdditionalApp>(x => x.AdditionalAppId == app.Id);
    }
}
