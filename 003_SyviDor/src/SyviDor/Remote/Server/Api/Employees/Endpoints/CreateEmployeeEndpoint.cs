/*
 * Creates an employee account, either through the POST /api/employees route or through
 * TryCreateEmployee for callers outside HTTP. Before Post runs, Load rejects a duplicate email or
 * a full license quota. Over HTTP the framework runs Load first, and TryCreateEmployee follows the
 * same order by hand.
 */
using JasperFx.Core;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Shared.Extensions;
using Marten;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Employees.Endpoints;

public static class CreateEmployeeEndpoint
{
    public static async Task<(ProblemDetails, Employee?)> TryCreateEmployee(
        string firstName,
        string lastName,
        string email,
        IDocumentSession session,
        ILicenseService licenseService,
        IPasswordHasher passwordHasher
    )
    {
        // Null names become empty strings, while the email passes through unchanged; the password
        // is generated here in plain form and is hashed only later, in Post.
        var request = new CreateEmployee(firstName ?? string.Empty, lastName ?? string.Empty, email, passwordHasher.CreateRandomPassword());

        var problemDetails = await Load(request, session, licenseService);
        // On success Load returns the shared NoProblems instance, so any other object, compared by
        // reference, means the request was rejected.
        if (!ReferenceEquals(problemDetails, WolverineContinue.NoProblems))
        {
            return (problemDetails, null);
        }

        var createdEmployee = Post(request, session, passwordHasher);
        return (WolverineContinue.NoProblems, createdEmployee.Value);
    }

    public static async Task<ProblemDetails> Load(CreateEmployee request, IDocumentSession session, ILicenseService licenseService)
    {
        var emailExists = await session.Query<Employee>().AnyAsync(e =>
            e.Email.EqualsIgnoreCase(request.Email));
        if (emailExists)
        {
            return new ProblemDetails { Detail = Texts.CreateEmployee_Load_EmailExists, Status = StatusCodes.Status400BadRequest };
        }

        // A null limit skips the count entirely; with a limit of 5 and 5 stored employees, 5 >= 5
        // holds and the request gets 402.
        if (licenseService.GetCurrentLicense().EmployeeLimit is { } employeeLimit
            && await session.Query<Employee>().CountAsync() >= employeeLimit)
        {
            return new ProblemDetails
            {
                Detail = Texts.CreateEmployee_Load_LimitReached.Format(employeeLimit),
                Status = StatusCodes.Status402PaymentRequired
            };
        }

        return WolverineContinue.NoProblems;
    }

    [Authorize(Policy = "EmployeeManagement")]
    [WolverinePost("/api/employees")]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status402PaymentRequired)]
    public static CreationResponse<Employee> Post(CreateEmployee request, IDocumentSession session, IPasswordHasher passwordHasher)
    {
        var employee = new Employee
        {
            FirstName = request.FirstName,
            LastName = request.LastName,
            Email = request.Email,
            PasswordHash = passwordHasher.HashPassword(request.Password)
        };
        // Store only queues the document in the session; it reaches the database when the
        // session's changes are saved.
        session.Store(employee);

        return new CreationResponse<Employee>($"/api/employees/{employee.Id}", employee);
    }
}
