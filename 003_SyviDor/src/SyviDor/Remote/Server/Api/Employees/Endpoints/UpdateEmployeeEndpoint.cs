using JasperFx.Core;
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.Employees.Endpoints;

public static class UpdateEmployeeEndpoint
{
    /// <summary>
    /// Runs before Put. Any ProblemDetails other than WolverineContinue.NoProblems ends the request
    /// with that response, so Put never sees an e-mail that is already taken.
    /// </summary>
    public static async Task<ProblemDetails> Load(string id, UpdateEmployee request, IDocumentSession session)
    {
        if (request.NewEmail.HasValueNotNull())
        {
            // The match ignores case and skips this employee, so re-sending one's own address, or
            // only changing its case, does not count as taken.
            var emailExists = await session
                .Query<Entities.Employee>()
                .Where(f => f.Email.EqualsIgnoreCase(request.NewEmail.Value) && f.Id != id)
                .AnyAsync();

            if (emailExists)
            {
                return new ProblemDetails
                {
                    Detail = Texts.UpdateEmployee_Load_EmailExists,
                    Status = 400
                };
            }
        }

        return WolverineContinue.NoProblems;
    }

    /// <summary>
    /// The route id loads the employee. A missing or soft-deleted one gives 404 before this body
    /// runs.
    /// </summary>
    [Authorize(Policy = "EmployeeManagement")]
    [WolverinePost("/api/employees/{id}")]
    public static Entities.Employee Put(
        UpdateEmployee request,
        [Document(Required = true, MaybeSoftDeleted = false)]
        Entities.Employee employee,
        IDocumentSession session,
        IEmployeeRightsCache employeeRightsCache)
    {
        // Only fields the request sets are changed; anything left unset keeps its stored value.
        if (request.NewFirstName.GetNotNull(out var newFirstName))
            employee.FirstName = newFirstName;
        if (request.NewLastName.GetNotNull(out var newLastName))
            employee.LastName = newLastName;
        if (request.NewEmail.GetNotNull(out var newEmail))
            employee.Email = newEmail;
        if (request.Rights.NewEmployeeManagement.GetNotNull(out var newEmployeeManagement))
            employee.Rights.EmployeeManagement = newEmployeeManagement.Value;
        if (request.Rights.NewImports.GetNotNull(out var newImports))
            employee.Rights.Imports = newImports.Value;
        if (request.Rights.NewCredentialSources.GetNotNull(out var newCredentialSources))
            employee.Rights.CredentialSources = newCredentialSources.Value;
        if (request.Rights.NewServerAdministration.GetNotNull(out var newServerAdministration))
            employee.Rights.ServerAdministration = newServerAdministration.Value;
        if (request.Rights.NewAccessPasswords.GetNotNull(out var newAccessPasswords))
            employee.Rights.AccessPasswords = newAccessPasswords.Value;
        if (request.Rights.NewActionLogs.GetNotNull(out var newActionLogs))
            employee.Rights.ActionLogs = newActionLogs.Value;
        if (request.Rights.NewEmployeeGroupManagement.GetNotNull(out var newEmployeeGroupManagement))
            employee.Rights.EmployeeGroupManagement = newEmployeeGroupManagement.Value;
        if (request.Rights.NewAdditionalAppManagement.GetNotNull(out var newAdditionalAppManagement))
            employee.Rights.AdditionalAppManagement = newAdditionalAppManagement.Value;
        if (request.Rights.NewExports.GetNotNull(out var newExports))
            employee.Rights.Exports = newExports.Value;
        if (request.NewAlwaysAllowPasswordLogin.GetNotNull(out var newAlwaysAllowPasswordLogin))
            employee.AlwaysAllowPasswordLogin = newAlwaysAllowPasswordLogin.Value;

        session.Store(employee);
        // Rights may have changed above, so the cached rights are invalidated.
        employeeRightsCache.Invalidate();

        return employee;
    }
}
