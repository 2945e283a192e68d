using Marten;
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.Imports.Entities;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Imports.Endpoints;

public static class GetImports
{
    [Authorize(Policy = "Imports")]
    [WolverineGet("/api/imports")]
    public static async Task<IReadOnlyList<Import>> Get(IDocumentSession session, CancellationToken token)
    {
        return await session.Query<Import>().ToListAsync(token);
    }
}
