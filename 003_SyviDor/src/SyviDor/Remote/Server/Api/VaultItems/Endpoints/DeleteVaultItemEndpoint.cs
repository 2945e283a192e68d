using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;
using Wolverine.Http.Marten;
using IResult = Microsoft.AspNetCore.Http.IResult;

namespace SyviDor.Remote.Server.Api.VaultItems.Endpoints;

/// <summary>
/// Wolverine HTTP endpoint that deletes a vault item. The item is loaded from the route id before
/// Validate runs.
/// </summary>
public static class DeleteVaultItemEndpoint
{
    /// <summary>
    /// Write permission is required for a delete, the same level that is needed to create an item.
    /// </summary>
    public static async Task<ProblemDetails?> Validate(VaultItem vaultItem, IAccessControlService accessControlService)
    {
        var accessValidation = await accessControlService.CanAccessVaultItem(vaultItem, RequestedPermission.Write);
        if (accessValidation != null)
        {
            return accessValidation;
        }

        return WolverineContinue.NoProblems;
    }

    /// <summary>
    ///     Deletes an existing vault item.
    /// </summary>
    /// <remarks>
    ///     Requires that the user must have at least 'Write' access in order to delete an existing vault item.
    /// </remarks>
    /// <param name="vaultItem">The vault item to be deleted.</param>
    /// <param name="session">Database session</param>
    /// <param name="actionLogService">Logger service for persisting an action log for the newly deleted vault item</param>
    [Authorize]
    [WolverineDelete("/api/vaultitems/{id}")]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status403Forbidden)]
    public static void Delete([Document(Required = true, MaybeSoftDeleted = false)] VaultItem vaultItem, IDocumentSession session, IActionLogService actionLogService)
    {
        InternalDelete(vaultItem, session, actionLogService);
    }

    /// <summary>
    /// Shared with internal callers, and it performs no access check. The delete is queued in the
    /// session and happens alongside the action log entry when the session is saved.
    /// </summary>
    internal static void InternalDelete(VaultItem vaultItem, IDocumentSession session, IActionLogService actionLogService)
    {
        session.Delete(vaultItem);
        // The item instance is still in memory after the delete is queued, so the log entry can
        // read its data.
        actionLogService?.VaultItemDeleted(vaultItem);
    }
}
