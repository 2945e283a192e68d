/*
 * Lists every stored employee, unfiltered and unpaged, to any authenticated user, unlike the
 * single-employee route, which needs the EmployeeManagement policy.
 */
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.Employees.Entities;
using Marten;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Employees.Endpoints;

public static class GetEmployeesEndpoint
{
    [Authorize]
    [WolverineGet("/api/employees")]
    public static async Task<IReadOnlyList<Employee>> Get(IDocumentSession session, CancellationToken cancellationToken)
    {
        return await session.Query<Employee>().ToListAsync(cancellationToken);
    }
}
