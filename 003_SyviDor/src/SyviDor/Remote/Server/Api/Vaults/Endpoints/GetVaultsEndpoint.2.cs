/*
 * Lists the vaults the caller may read by loading every vault and letting the access service drop
 * those without read permission.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Vaults.Endpoints;

public static class GetVaultsEndpoint
{
    [WolverineGet("/api/vaults")]
    [Authorize]
    [ProducesResponseType<ProblemDetails>(statusCode: StatusCodes.Status403Forbidden)]
    public static async Task<IReadOnlyList<Vault>> Get(
        IDocumentSession session,
        IAccessControlService accessControlService,
        CancellationToken cancellationToken
    )
    {
        var vaults = await session.Query<Vault>().ToListAsync(cancellationToken);

        // Filtering runs in memory after the full list is fetched, so the query itself does not
        // depend on the caller.
        vaults = await accessControlService.FilterVaults(vaults, RequestedPermission.Read);

        return vaults;
    }
}
