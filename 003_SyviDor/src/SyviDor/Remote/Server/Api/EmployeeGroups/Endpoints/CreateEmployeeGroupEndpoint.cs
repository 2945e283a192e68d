using System.ComponentModel.DataAnnotations;
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.EmployeeGroups.Entities;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;
using ProblemDetails = Microsoft.AspNetCore.Mvc.ProblemDetails;

namespace SyviDor.Remote.Server.Api.EmployeeGroups.Endpoints;

public static class CreateEmployeeGroupEndpoint
{
    /// <summary>
    /// Counts stored employees whose id is listed, and any mismatch rejects the request with 400.
    /// </summary>
    public static async Task<ProblemDetails> Load(CreateEmployeeGroup request, IDocumentSession session)
    {
        var actualEmployeeCount = await session.Query<Api.Employees.Entities.Employee>().Where(x => request.EmployeeIds.Contains(x.Id)).CountAsync();

        // A duplicated id also fails here: ["a","a"] matches one employee, so 1 != 2. An empty
        // list passes with 0 == 0.
        if (actualEmployeeCount != request.EmployeeIds.Count)
        {
            return new ProblemDetails
            {
                Detail = "One or more of the employees are invalid",
                Status = 400
            };
        }

        return WolverineContinue.NoProblems;
    }
    
    [Authorize(Policy = "EmployeeGroupManagement")]
    [WolverinePost("/api/employeegroups")]
    public static CreationResponse<Entities.EmployeeGroup> Post(CreateEmployeeGroup request, IDocumentSession session,
        IActionLogService actionLogService)
    {
        var employeeGroup = new Entities.EmployeeGroup
        {
            Name = request.Name,
            EmployeeIds = request.EmployeeIds
        };
        session.Store(employeeGroup);

        actionLogService.EmployeeGroupCreated(employeeGroup);
        
        // The Location header points at the new group's own GET route.
        return new CreationResponse<Entities.EmployeeGroup>("/api/employeegroups/" + employeeGroup.Id, employeeGroup);
    }
}
