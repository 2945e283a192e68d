/*
 * Exposes an authenticated POST that records an action log through the action log service and
 * answers with the new entry plus a location path built from the id the service gave it.
 */
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.ActionLogs.Entities;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.ActionLogs.Endpoints;

public static class CreateActionLogEndpoint
{
	[Authorize]
	[WolverinePost("/api/actionlogs")]
	public static async Task<CreationResponse<ActionLog>> Post(CreateActionLog request, IActionLogService actionLogService)
	{
		var actionLog = await actionLogService.CreateLog(request.Action, request.Message, request.ObjectType, request.ObjectId);
		return new CreationResponse<ActionLog>($"/api/actionlogs/{actionLog.Id}", actionLog);
	}
}
