/*
 * Returns the employee record of the signed-in user, looked up by the current user's id; if no
 * document has that id, the result is null.
 */
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.Employees.Entities;
using Marten;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Employees.Endpoints;

public static class GetMeEndpoint
{
    [Authorize]
    [WolverineGet("/api/employees/me")]
    public static async Task<Employee?> Get(ICurrentUserService currentUserService, IDocumentSession documentSession)
    {
        return await documentSession.LoadAsync<Employee>(currentUserService.RequiredCurrentUser.Id);
    }
}
