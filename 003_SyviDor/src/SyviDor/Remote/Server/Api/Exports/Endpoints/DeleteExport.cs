using Marten;
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.Exports.Entities;
using Wolverine.Http;
using Wolverine.Http.Marten;
using Wolverine.Persistence;

namespace SyviDor.Remote.Server.Api.Exports.Endpoints;

public record DeleteExport;

public static class DeleteExportEndpoint
{
	/// <summary>
	/// Required = true means an unknown id gets 404 before the handler runs.
	/// </summary>
	[WolverineDelete("/api/exports/{id}")]
	[Authorize(Policy = "Exports")]
	public static Delete<Export> Delete(DeleteExport request, [Document(Required = true)] Export export)
	{
		return Storage.Delete(export);
	}
}
