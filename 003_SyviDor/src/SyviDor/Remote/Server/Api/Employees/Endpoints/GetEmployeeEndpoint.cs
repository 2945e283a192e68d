/*
 * Returns one employee by route id to callers allowed by the EmployeeManagement policy; an unknown
 * or soft-deleted id never reaches the method body.
 */
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.Employees.Entities;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.Employees.Endpoints;

public static class GetEmployeeEndpoint
{
    [Authorize(Policy = "EmployeeManagement")]
    [WolverineGet("/api/employees/{id}")]
    public static Employee Get([Document(Required = true, MaybeSoftDeleted = false)] Employee employee)
    {
        return employee;
    }
}
