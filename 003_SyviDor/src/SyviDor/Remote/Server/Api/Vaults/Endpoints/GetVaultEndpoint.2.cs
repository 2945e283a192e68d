/*
 * Handles GET /api/vaults/{id}. Wolverine loads the vault by route id, skipping soft-deleted ones;
 * Validate returns a problem, documented as 403, when the caller lacks read access; Get returns
 * the loaded vault as the body; and After sets the header declared for the 200 response.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Server.Swagger;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.Vaults.Endpoints;

public static class GetVaultEndpoint
{
    public static async Task<ProblemDetails?> Validate(Vault vault, IAccessControlService accessControlService)
    {
        return await accessControlService.CanAccessVault(vault, RequestedPermission.Read) is { } problem
            ? problem
            : WolverineContinue.NoProblems;
    }

    [Authorize]
    [WolverineGet("/api/vaults/{id}")]
    [ProducesResponseHeader(StatusCodes.Status200OK, CanWriteResponseHeader.Header)]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status403Forbidden)]
    public static Vault Get([Document(Required = true, MaybeSoftDeleted = false)] Vault vault)
    {
        return vault;
    }

    /// <summary>
    /// Runs after Get and receives the same vault, so CanWriteResponseHeader computes its header
    /// for the vault just returned.
    /// </summary>
    public static async Task After(Vault vault, HttpContext httpContext, IAccessControlService accessControlService)
    {
        await CanWriteResponseHeader.Apply(httpContext, accessControlService, vault);
    }
}
