/*
 * Returns a single vault by id. Validate throws unless the caller may read that vault, Get returns
 * the loaded document as it is, and After records the read as a successful entity event.
 */
using Marten;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.Messages;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Api.Vaults.Requests;
using SyviDor.Remote.Server.Database;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.Vaults.Endpoints;

public partial class GetVaultEndpoint
{
    [WolverineGet(ApiRoutes.Vaults.Get)]
    public static Vault Get([Document] Vault vault)
    {
        return vault;
    }

    public static async Task<ProblemDetails> Validate(
        [Document] Vault vault,
        [FromServices] AccessControlService accessControlService
    )
    {
        // Any denial is thrown from here, so returning NoProblems simply lets the pipeline go on
        // to Get.
        await accessControlService
            .Vaults()
            .ThrowIfActionNotAllowedAsync(vault, EntityActionType.Read);

        return WolverineContinue.NoProblems;
    }

    public static async Task After(
        [Document] Vault vault,
        HttpContext context,
        AccessControlService accessControlService
    )
    {
        // Only requests that passed Validate and reached Get get this far, so every event written
        // here is Successful.
        await accessControlService.CreateEntityEvent(
            vault.Id,
            EntityEventType.Read,
            EntityEventStatusType.Successful
        );
    }
}
