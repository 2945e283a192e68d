/*
 * Serves filtered reads of stored action logs to callers meeting the ActionLogs policy. Each
 * supplied filter narrows one Marten LINQ query: from and to bound CreatedAt inclusively after
 * conversion to UTC, employeeId must match exactly, and all given filters must hold together. A
 * request with no filter at all yields an empty list rather than every log.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.ActionLogs.Entities;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.ActionLogs.Endpoints;

public static class GetActionLogsEndpoint
{
	[Authorize(Policy = "ActionLogs")]
	[WolverineGet("/api/actionlogs")]
	public static async Task<IReadOnlyList<ActionLog>> Get(IDocumentSession session, DateTimeOffset? from, DateTimeOffset? to, string? employeeId, CancellationToken cancellationToken)
	{
		if (from is null && to is null && employeeId is null)
		{
			// No filter, return no logs
			return Array.Empty<ActionLog>();
		}

		IQueryable<ActionLog> query = session.Query<ActionLog>();

		if (from != null)
		{
			query = query.Where(f => f.CreatedAt >= from.Value.ToUniversalTime());
		}


		if (to != null)
		{
			query = query.Where(f => f.CreatedAt <= to.Value.ToUniversalTime());
		}

		if (employeeId != null)
		{
			query = query.Where(f => f.EmployeeId == employeeId);
		}


		// The query only runs here; the Where calls above just compose it.
		return await query.ToListAsync(cancellationToken);
	}
}
