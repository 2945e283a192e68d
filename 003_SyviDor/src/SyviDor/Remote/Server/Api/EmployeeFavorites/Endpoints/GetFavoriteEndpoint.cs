/*
 * Returns the signed-in user's favorites document through GetOrCreateEmployeeFavorite, so any
 * authenticated caller gets a document back.
 */
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.EmployeeFavorites.Entities;
using SyviDor.Remote.Server.Database;
using Wolverine.Http;
using Marten;

namespace SyviDor.Remote.Server.Api.EmployeeFavorites.Endpoints;

public static class GetFavoriteEndpoint
{
    [Authorize]
    [WolverineGet("/api/employeefavorites")]
    public static async Task<EmployeeFavorite> Get(ICurrentUserService currentUserService,
        IDocumentSession session)
    {
        return await session.GetOrCreateEmployeeFavorite(currentUserService.RequiredCurrentUser.Id);
    }
}
