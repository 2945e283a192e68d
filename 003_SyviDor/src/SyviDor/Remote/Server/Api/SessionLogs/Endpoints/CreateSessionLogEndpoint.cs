/*
 * Creates a session log for the signed-in user, optionally tied to a vault item. Wolverine runs
 * Load before Post, and Post is reached only when Load returns WolverineContinue.NoProblems. Load
 * rejects a vault item that is missing or soft-deleted, and one the user cannot read. Post builds
 * the log and queues it in the Marten session. It then returns a CreationResponse that carries the
 * new log's location.
 */
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.SessionLogs.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Database;
using SyviDor.Remote.Server.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Wolverine.Http;
using Wolverine.Http.Marten;
using Marten;

namespace SyviDor.Remote.Server.Api.SessionLogs.Endpoints;

public static class CreateSessionLogEndpoint
{
    public static async Task<ProblemDetails?> Load(CreateSessionLog request,
        IDocumentSession session,
        IAccessControlService accessControlService,
        CancellationToken cancellationToken)
    {
        // A null VaultItemId skips every check, so a log with no vault item is always accepted.
        if (request.VaultItemId != null)
        {
            var existingVaultItem = await session.LoadAsync<VaultItem>(request.VaultItemId, cancellationToken);
            // A soft-deleted item counts as missing and is rejected with 400 rather than 404,
            // since the id came from the request body.
            if (existingVaultItem == null || existingVaultItem.Deleted)
            {
                return new ProblemDetails
                {
                    Detail = $"No vault item found with id '{request.VaultItemId}'.",
                    Status = StatusCodes.Status400BadRequest
                };
            }

            // Read permission on the item is enough to log a session against it.
            if (await accessControlService.CanAccessVaultItem(existingVaultItem, RequestedPermission.Read) is { } error)
            {
                return error;
            }
        }

        return WolverineContinue.NoProblems;
    }

    [Authorize]
    [WolverinePost("/api/sessionlogs")]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status400BadRequest)]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status403Forbidden)]
    public static CreationResponse<SessionLog> Post(
        CreateSessionLog request,
        IDocumentSession session,
        TimeProvider timeProvider,
        ICurrentUserService currentUserService)
    {
        // EndedAt, Comment and ExportData keep their defaults, and the employee always comes from
        // the authenticated user, never from the request.
        var sessionLog = new SessionLog
        {
            StartedAt = timeProvider.GetUtcNow(),
            EmployeeId = currentUserService.RequiredCurrentUser.Id,
            VaultItemId = request.VaultItemId
        };

        session.Store(sessionLog);

        return new CreationResponse<SessionLog>("/api/sessionlogs/" + sessionLog.Id, sessionLog);
    }
}
