/*
 * Lists every stored credential source with no filter or paging; any signed-in user may call it,
 * without the CredentialSources policy.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.CredentialSources.Entities;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints;

public static class GetCredentialSourcesEndpoint
{
    [Authorize]
    [WolverineGet("/api/credentialsources")]
    public static async Task<IReadOnlyList<CredentialSource>> Get(IDocumentSession session, CancellationToken cancellationToken)
    {
        return await session.Query<CredentialSource>().ToListAsync(cancellationToken);
    }
}
