/*
 * Updates an employee group's name and members. Load first checks that every requested member id
 * matches an Employee document, and answers 400 otherwise. Post then applies only the fields that
 * were sent and actually differ, records each change with the action log service, and stores and
 * returns the group. The EmployeeGroupManagement policy gates the route.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Api.EmployeeGroups.Entities;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Shared.Extensions;
using Wolverine.Http;
using Wolverine.Http.Marten;
using Marten;

namespace SyviDor.Remote.Server.Api.EmployeeGroups.Endpoints;

public static class UpdateEmployeeGroupEndpoint
{
    public static async Task<ProblemDetails> Load(UpdateEmployeeGroup request,
        IDocumentSession session)
    {
        if (request.NewEmployeeIds.GetNotNull(out var employeeIds))
        {
            var count = await session.Query<Employee>()
                .Where(x => employeeIds.Contains(x.Id))
                .CountAsync();

            // A count comparison also rejects duplicates. The ids ["a","a"] match one employee,
            // and 1 differs from 2, so the request gets a 400.
            if (count != employeeIds.Count)
            {
                return new ProblemDetails
                {
                    Detail = "One or more of the employees are invalid",
                    Status = 400,
                };
            }
        }

        return WolverineContinue.NoProblems;
    }

    [Authorize(Policy = "EmployeeGroupManagement")]
    [WolverinePost("/api/employeegroups/{id}")]
    public static EmployeeGroup Post(UpdateEmployeeGroup request,
        [Document(Required = true)] EmployeeGroup employeeGroup,
        IDocumentSession session,
        IActionLogService actionLogService)
    {
        if (request.NewName.GetNotNull(out var newName) && employeeGroup.Name != newName)
        {
            // The log call runs before the assignment, so it receives the old name and the new
            // name separately.
            actionLogService.EmployeeGroupNameUpdated(employeeGroup, employeeGroup.Name, newName);
            employeeGroup.Name = newName;
        }

        if (request.NewEmployeeIds.GetNotNull(out var employeeIds) &&
            employeeGroup.EmployeeIds.NotEquivalentTo(employeeIds))
        {
            // The log call follows the assignment, so it sees the new member list on the group.
            employeeGroup.EmployeeIds = employeeIds;
            actionLogService.EmployeeGroupEmployeesUpdated(employeeGroup);
        }

        session.Store(employeeGroup);
        return employeeGroup;
    }
}
