/*
 * Returns one vault item by id. Validate checks read permission before Get runs, Get returns the
 * item Marten loaded through [Document], and After then writes a successful read event.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.Messages;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Requests;
using SyviDor.Remote.Server.Database;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.VaultItems.Endpoints;

public partial class GetVaultItemEndpoint
{
    [WolverineGet(ApiRoutes.VaultItems.Get)]
    public static VaultItem Get([Document] VaultItem vaultItem)
    {
        return vaultItem;
    }

    public static async Task<ProblemDetails> Validate(
        [Document] VaultItem vaultItem,
        [FromServices] AccessControlService accessControlService
    )
    {
        // Throws on denial, which stops the request before Get or After runs.
        await accessControlService
            .VaultItems()
            .ThrowIfActionNotAllowedAsync(vaultItem, EntityActionType.Read);

        return WolverineContinue.NoProblems;
    }

    public static async Task After(
        [Document] VaultItem vaultItem,
        HttpContext context,
        AccessControlService accessControlService
    )
    {
        // Logs the item's id as a successful read; a request that failed validation never reaches
        // this step.
        await accessControlService.CreateEntityEvent(
            vaultItem.Id,
            EntityEventType.Read,
            EntityEventStatusType.Successful
        );
    }
}
