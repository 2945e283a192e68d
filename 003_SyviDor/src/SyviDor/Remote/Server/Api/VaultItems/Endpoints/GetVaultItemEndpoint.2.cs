using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Swagger;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;
using Wolverine.Http.Marten;
using IResult = Microsoft.AspNetCore.Http.IResult;

namespace SyviDor.Remote.Server.Api.VaultItems.Endpoints;

/// <summary>
/// Wolverine HTTP endpoint that returns one vault item by its id.
/// </summary>
public static class GetVaultItemEndpoint
{
    /// <summary>
    /// Read permission is enough to fetch an item. Items that are missing or soft-deleted are
    /// rejected by the Document attribute before this check runs.
    /// </summary>
    public static async Task<ProblemDetails?> Validate(VaultItem item, IAccessControlService accessControlService)
    {
        var accessValidation = await accessControlService.CanAccessVaultItem(item, RequestedPermission.Read);
        if (accessValidation != null)
        {
            return accessValidation;
        }

        return WolverineContinue.NoProblems;
    }

    /// <summary>
    ///     Retrieves an existing vault item.
    /// </summary>
    /// <remarks>
    ///     Requires that the user must have at least 'Read' access in order to retrieve an existing vault item.
    /// </remarks>
    /// <param name="item">The vault item to retrieve.</param>
    /// <returns>The existing vault item.</returns>
    [Authorize]
    [WolverineGet("/api/vaultitems/{id}")]
    [ProducesResponseHeader(StatusCodes.Status200OK, CanWriteResponseHeader.Header)]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status403Forbidden)]
    public static VaultItem Get([Document(Required = true, MaybeSoftDeleted = false)] VaultItem item)
    {
        return item;
    }

    /// <summary>
    /// Runs after Get succeeds and adds the X-Can-Write header, so the client can tell whether the
    /// caller also has write access without making a second request.
    /// </summary>
    public static async Task After(VaultItem item, HttpContext httpContext, IAccessControlService accessControlService)
    {
        await CanWriteResponseHeader.Apply(httpContext, accessControlService, item);
    }
}
