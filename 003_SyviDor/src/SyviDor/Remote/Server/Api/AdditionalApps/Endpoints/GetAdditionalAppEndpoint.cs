/*
 * Returns one additional app by id to any signed-in user. The Document attribute loads it, and a
 * missing or soft-deleted app ends the request before the method runs.
 */
using SyviDor.Remote.Server.Api.AdditionalApps.Entities;
using Microsoft.AspNetCore.Authorization;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.AdditionalApps.Endpoints;

public static class GetAdditionalAppEndpoint
{
    [Authorize]
    [WolverineGet("/api/additionalapps/{id}")]
    public static AdditionalApp Get([Document(Required = true, MaybeSoftDeleted = false)] AdditionalApp app)
    {
        return app;
    }
}
