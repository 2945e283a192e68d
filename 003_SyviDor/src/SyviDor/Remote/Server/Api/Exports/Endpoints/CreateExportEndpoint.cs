using Marten;
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.Exports.Entities;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Exports.Endpoints;

/// <summary>
/// Creates an export; new exports start paused, and only the Tanss type is accepted.
/// </summary>
public static class CreateExportEndpoint
{
	[WolverinePost("/api/exports")]
	[Authorize(Policy = "Exports")]
	public static CreationResponse<Export> Post(CreateExport request, IDocumentSession session)
	{
		var export = CreateExport(request);
		export.Name = request.Name;
		// Paused is always set to true here, whatever the request holds.
		export.Paused = true;

		session.Store(export);

		return new CreationResponse<Export>($"/api/exports/{export.Id}", export);
	}

	private static Export CreateExport(CreateExport request)
	{
		// Any type other than Tanss throws ArgumentException, so nothing gets stored.
		return request.Type switch
		{
			ExportType.Tanss => new ExportTanss(),
			_ => throw new ArgumentException($"Unknown export type: {request.Type}")
		};
	}
}
