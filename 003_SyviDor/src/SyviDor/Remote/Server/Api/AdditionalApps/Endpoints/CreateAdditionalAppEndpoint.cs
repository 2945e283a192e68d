/*
 * Creates an additional app from a request that carries only a name, stores it in the Marten
 * session and answers with a creation response located at /api/additionalapps/ plus the id.
 */
using Marten;
using SyviDor.Remote.Server.Api.AdditionalApps.Entities;
using Microsoft.AspNetCore.Authorization;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.AdditionalApps.Endpoints;

public static class CreateAdditionalAppEndpoint
{
    [Authorize(Policy = "AdditionalAppManagement")]
    [WolverinePost("/api/additionalapps")]
    public static CreationResponse<AdditionalApp> Post(CreateAdditionalApp request, IDocumentSession session)
    {
        // Every other field keeps its default, so a new app has an empty FilePath and all five
        // inputs disabled.
        var app = new AdditionalApp
        {
            Name = request.Name,
        };

        session.Store(app);

        return new CreationResponse<AdditionalApp>("/api/additionalapps/" + app.Id, app);
    }
}
