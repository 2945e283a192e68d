/*
 * Returns one session log by route id. The Document attribute loads it first, with Required set
 * and soft-deleted logs excluded. Validate then checks the vault item linked to the log. A log
 * without a vault item is returned to any authenticated caller.
 */
using SyviDor.Remote.Server.Api.SessionLogs.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Wolverine.Http;
using Wolverine.Http.Marten;
using Marten;

namespace SyviDor.Remote.Server.Api.SessionLogs.Endpoints;

public static class GetSessionLogEndpoint
{
    public static async Task<ProblemDetails?> Validate(
        SessionLog sessionLog,
        IDocumentSession session,
        IAccessControlService accessControlService,
        CancellationToken cancellationToken)
    {
        if (sessionLog.VaultItemId != null)
        {
            var existingVaultItem = await session.LoadAsync<VaultItem>(sessionLog.VaultItemId, cancellationToken);
            // The log exists, but a deleted or missing linked item still blocks access with 400,
            // so the log can no longer be read once its item is gone.
            if (existingVaultItem == null || existingVaultItem.Deleted)
            {
                return new ProblemDetails
                {
                    Detail = $"Associated vault item not found.",
                    Status = StatusCodes.Status400BadRequest
                };
            }

            // The caller needs read access to the linked item.
            if (await accessControlService.CanAccessVaultItem(existingVaultItem, RequestedPermission.Read) is { } error)
            {
                return error;
            }
        }

        return WolverineContinue.NoProblems;
    }

    [Authorize]
    [WolverineGet("/api/sessionlogs/{id}")]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status403Forbidden)]
    public static SessionLog Get([Document(Required = true, MaybeSoftDeleted = false)] SessionLog sessionLog)
    {
        return sessionLog;
    }
}
