using Marten;
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.Exports.Entities;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Exports.Endpoints;

public static class GetExportsEndpoint
{
	[WolverineGet("/api/exports")]
	[Authorize(Policy = "Exports")]
	public static async Task<IReadOnlyList<Export>> Get(IDocumentSession session)
	{
		// Loads every export with no filter or paging; the list may be empty.
		var exports = await session.Query<Export>().ToListAsync();

		return exports;
	}
}
