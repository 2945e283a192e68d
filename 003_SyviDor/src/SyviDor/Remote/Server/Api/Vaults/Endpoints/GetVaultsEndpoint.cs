/*
 * Lists all stored vaults, but only after a read check at the level of the vault type.
 */
using Marten;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.Messages;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Api.Vaults.Requests;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Vaults.Endpoints;

public partial class GetVaultsEndpoint
{
    [WolverineGet(ApiRoutes.Vaults.GetAll)]
    public static async Task<IReadOnlyList<Vault>> Get(
        IDocumentSession session,
        [FromServices] AccessControlService accessControlService,
        CancellationToken cancellationToken
    )
    {
        // No entity is passed, so the Read permission is checked for vaults in general, not for
        // one vault.
        await accessControlService.Vaults().ThrowIfActionNotAllowedAsync(EntityActionType.Read);

        // Applies no filter per vault; the cancellation token is passed to the database query.
        return await session.Query<Vault>().ToListAsync(cancellationToken);
    }
}
