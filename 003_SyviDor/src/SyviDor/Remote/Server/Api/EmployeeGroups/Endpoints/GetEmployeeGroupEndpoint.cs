using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.EmployeeGroups.Entities;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.EmployeeGroups.Endpoints;

public static class GetEmployeeGroupEndpoint
{
    /// <summary>
    /// Any signed-in user may read a group, and soft-deleted groups give 404.
    /// </summary>
    [Authorize]
    [WolverineGet("/api/employeegroups/{id}")]
    public static Entities.EmployeeGroup Get([Document(Required = true, MaybeSoftDeleted = false)] Entities.EmployeeGroup employeeGroup)
    {
        return employeeGroup;
    }
}
