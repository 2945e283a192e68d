using Marten;
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.Exports.Entities;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.Exports.Endpoints;

public static class GetExportEndpoint
{
	/// <summary>
	/// MaybeSoftDeleted = false makes soft-deleted exports count as missing, giving 404.
	/// </summary>
	[WolverineGet("/api/exports/{id}")]
	[Authorize(Policy = "Exports")]
	public static Export Get([Document(Required = true, MaybeSoftDeleted = false)] Export export)
	{
		return export;
	}
}
