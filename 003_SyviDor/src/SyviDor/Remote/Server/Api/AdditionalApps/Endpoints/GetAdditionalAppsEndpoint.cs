/*
 * Lists the additional apps that the Marten query returns to any signed-in user, with no paging or
 * extra filter, and honours the request's cancellation token.
 */
using Marten;
using SyviDor.Remote.Server.Api.AdditionalApps.Entities;
using Microsoft.AspNetCore.Authorization;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.AdditionalApps.Endpoints;

public static class GetAdditionalAppsEndpoint
{
    [Authorize]
    [WolverineGet("/api/additionalapps")]
    public static async Task<IReadOnlyCollection<AdditionalApp>> Get(IDocumentSession session, CancellationToken cancellationToken)
    {
        return await session.Query<AdditionalApp>().ToListAsync(cancellationToken);
    }
}
