using Marten;
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.EmployeeGroups.Entities;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.EmployeeGroups.Endpoints;

public static class GetEmployeeGroupsEndpoint
{
    [Authorize]
    [WolverineGet("/api/employeegroups")]
    public static async Task<IReadOnlyList<Entities.EmployeeGroup>> Get(IDocumentSession session, CancellationToken cancellationToken)
    {
        // There is no paging or filter. Marten leaves soft-deleted groups out of this query by
        // default.
        return await session.Query<Entities.EmployeeGroup>()
            .ToListAsync(cancellationToken);
    }
}
