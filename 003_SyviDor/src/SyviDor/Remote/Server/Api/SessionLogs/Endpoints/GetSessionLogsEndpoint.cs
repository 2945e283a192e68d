/*
 * Lists session logs one page at a time, newest first, filtered by vault item, by employee or by
 * both, and sends the unpaged total in a response header. Validate runs before Get and stops the
 * request by returning a problem. Without an item, it lets a caller list only their own logs. With
 * an item, that item must exist, must not be deleted and must be readable by the caller. Get then
 * builds one filtered query, which feeds both the page and the count.
 */
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Common;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Server.Api.SessionLogs.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.SessionLogs.Endpoints;

public static class GetSessionLogsEndpoint
{
    public static async Task<ProblemDetails> Validate(string? vaultItemId, string? employeeId, IDocumentSession session, IAccessControlService accessControlService, ICurrentUserService currentUserService, CancellationToken cancellationToken)
    {
        // Without an item, whose read access is checked below, only the caller's own logs are listed.
        if (vaultItemId == null && employeeId != null && employeeId != currentUserService.RequiredCurrentUser.Id)
        {
            return new(){ Detail = "Session logs of another employee are listed only by vault item.", Status = 403 };
        }

        if (vaultItemId != null)
        {
            var vaultItem = await session.LoadAsync<VaultItem>(vaultItemId, cancellationToken);
            // A missing item and a soft-deleted item both give 400 with the same message, rather
            // than 404.
            if (vaultItem == null || vaultItem.Deleted)
            {
                return new(){ Detail = $"No vault item found with id '{vaultItemId}'.", Status = 400 };
            }

            // A null result means read access was granted. Any other result is returned unchanged,
            // with whatever status it carries.
            var problemDetails = await accessControlService.CanAccessVaultItem(vaultItem, RequestedPermission.Read);
            if (problemDetails != null)
            {
                return problemDetails;
            }
        }

        return WolverineContinue.NoProblems;
    }

    [Authorize]
    [WolverineGet("/api/sessionlogs")]
    [ProducesResponseType<ProblemDetails>(400)]
    [ProducesResponseType<ProblemDetails>(403)]
    public static async Task<(IReadOnlyList<SessionLog>, TotalCountResponseHeader?)> Get(IDocumentSession session, string? vaultItemId, string? employeeId, int page = 1, int pageSize = 20, CancellationToken cancellationToken = default)
    {
        // With neither filter, an empty page and no total header come back, rather than every log.
        if (vaultItemId == null && employeeId == null)
        {
            return ([], null);
        }
        IQueryable<SessionLog> query = session.Query<SessionLog>();
        if (vaultItemId != null)
        {
            query = query.Where(f => f.VaultItemId == vaultItemId);
        }
        if (employeeId != null)
        {
            query = query.Where(f => f.EmployeeId == employeeId);
        }

        // Skip is (page - 1) * pageSize. With the defaults, page 1 skips 0 and takes 20, and page
        // 3 skips 40 and takes rows 41 to 60.
        var sessionLogs = await query
            .OrderByDescending(f => f.StartedAt)
            .Skip((page - 1) * pageSize)
            .Take(pageSize)
            .ToListAsync(cancellationToken);
        // The count runs on the same filtered query before Skip and Take, as a second database
        // call, so the header holds the total across all pages.
        return (sessionLogs, new(await query.CountAsync(cancellationToken)));
    }
}
