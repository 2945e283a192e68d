using Marten;
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.Employees.Endpoints.Actions;

public static class ChangePasswordEndpoint
{
    /// <summary>
    /// Manager reset, so no old password is asked for here. A missing employee gives 404.
    /// </summary>
    [Authorize(Policy = "EmployeeManagement")]
    [WolverinePost("/api/employees/{id}/actions/change-password")]
    public static void Post(ChangePassword request, [Document(Required = true)] Entities.Employee employee,
        IPasswordHasher passwordHasher, IDocumentSession documentSession)
    {
        employee.PasswordHash = passwordHasher.HashPassword(request.NewPassword);

        documentSession.Store(employee);
    }
}
