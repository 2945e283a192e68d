/*
 * Deletes an employee over HTTP after Validate, which the framework runs first, refuses to let the
 * current user delete their own account.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using Marten;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.Employees.Endpoints;

public static class DeleteEmployeeEndpoint
{
    public static ProblemDetails Validate(Employee employee, ICurrentUserService currentUserService)
    {
        if (employee.Id == currentUserService.RequiredCurrentUser.Id)
        {
            return new ProblemDetails { Detail = Texts.DeleteEmployee_Validate_CannotDeleteSelf, Status = StatusCodes.Status400BadRequest };
        }

        return WolverineContinue.NoProblems;
    }

    [Authorize(Policy = "EmployeeManagement")]
    [WolverineDelete("/api/employees/{id}")]
    public static void Delete([Document(Required = true, MaybeSoftDeleted = false)] Employee employee, IDocumentSession session, IActionLogService actionLogService)
    {
        session.Delete(employee);
        // The log entry records the deletion queued just above in the same session.
        actionLogService.EmployeeDeleted(employee);
    }
}
