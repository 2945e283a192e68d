/*
 * Wolverine HTTP endpoints that complete an external login. Load runs before either endpoint. It
 * finishes the external flow, finds the employee by email, and can create one. It returns
 * ProblemDetails to stop the request, or NoProblems with the employee. Wolverine then passes that
 * employee into Post or PostCookies, which hand off to LoginEndpoint to issue a bearer token or a
 * cookie.
 */
using JasperFx.Core;
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Api.Employees.Endpoints;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Auth.Endpoints;

public static class FinishExternalLoginEndpoint
{
    public static async Task<(ProblemDetails?, Employee?)> Load(
        FinishExternalLogin request,
        IDocumentSession session,
        IExternalLoginService externalLoginService,
        IOptionsSnapshot<AuthOptions> authOptions,
        ILicenseService licenseService,
        IPasswordHasher passwordHasher,
        ILogger logger)
    {
        var userInfo = await externalLoginService.FinishLogin(request.AuthorizeUrl, request.RedirectedUrl);

        var employee = await session.Query<Employee>()
            .Where(e => e.Email.EqualsIgnoreCase(userInfo.Email))
            .FirstOrDefaultAsync();

        if (employee is null)
        {
            // A null setting counts as false here, so users are created only when the option is
            // explicitly true.
            if (authOptions.Value.CreateNewUsersAutomatically != true)
            {
                return (new ProblemDetails()
                {
                    Detail = Texts.FinishExternalLoginEndpoint_Load_UserNotFound,
                    Status = 400
                }, null);
            }
            var (problems, newEmployee) = await CreateEmployeeEndpoint.TryCreateEmployee(userInfo.FirstName, userInfo.LastName,
                userInfo.Email, session, licenseService, passwordHasher);

            // Any problem from employee creation, such as a license or validation failure, is
            // returned as is and stops the request before Post runs.
            if (problems != WolverineContinue.NoProblems)
            {
                return (problems, null);
            }

            // newEmployee is non-null here because creation reported no problems.
            employee = newEmployee!;
            logger.LogInformation("New user automatically created: {Email}", userInfo.Email);
        }

        return (WolverineContinue.NoProblems, employee);
    }


    [AllowAnonymous]
    [WolverinePost("/api/auth/finish-external-login")]
    public static SignInBearerTokenResult Post(
        FinishExternalLogin request,
        Employee employee) => LoginEndpoint.Post(DoesntMatter(), employee);

    /// <summary>
    /// returnUrl is forwarded to the cookie login, which decides where the user goes after sign-in.
    /// </summary>
    [AllowAnonymous]
    [WolverinePost("/api/auth/finish-external-cookielogin")]
    public static SignInCookiesResult PostCookies(
        FinishExternalLogin message,
        string? returnUrl,
        Employee employee,
        HttpContext context) => LoginEndpoint.PostCookies(DoesntMatter(), returnUrl, employee, context);

    private static Login DoesntMatter() => new Login(string.Empty, string.Empty);
}
