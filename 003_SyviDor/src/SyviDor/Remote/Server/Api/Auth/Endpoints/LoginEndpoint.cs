/*
 * Signs an employee in by email and password. Load runs first and ends the request with a 400 for
 * any ProblemDetails other than NoProblems. On success it passes the employee to Post, which
 * issues a bearer token, or to PostCookies, which sets a cookie and redirects. Both handlers build
 * the principal through GetClaimsPrincipal.
 */
using JasperFx.Core;
using Marten;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.BearerToken;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using System.Security.Claims;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Auth.Endpoints;

public static class LoginEndpoint
{
    public static async Task<(ProblemDetails, Employee?)> Load(Login message, IDocumentSession session, IPasswordHasher passwordHasher, IOptionsMonitor<AuthOptions> authOptions)
    {
        // The email is matched without regard to case.
        var employee = await session.Query<Employee>().FirstOrDefaultAsync(e => e.Email.EqualsIgnoreCase(message.Email));
        if (employee is null)
        {
            // An unknown email and a wrong password get the same message, so the response does not
            // show whether the email exists.
            return (new ProblemDetails { Detail = Texts.Login_InvalidCredentials, Status = StatusCodes.Status400BadRequest }, null);
        }

        // Because EnforceSingleSignOn is tested with is true, a null setting counts as not
        // enforced. This check runs before the password check, so an employee who is not exempt is
        // refused even when the password is right.
        if (authOptions.CurrentValue.EnforceSingleSignOn is true && authOptions.CurrentValue.SingleSignOnConfigured() && !employee.AlwaysAllowPasswordLogin)
        {
            return (new ProblemDetails { Detail = Texts.Login_UseSingleSignOn, Status = StatusCodes.Status400BadRequest }, null);
        }

        if (!passwordHasher.Verify(message.Password, employee.PasswordHash))
        {
            return (new ProblemDetails { Detail = Texts.Login_InvalidCredentials, Status = StatusCodes.Status400BadRequest }, null);
        }

        return (WolverineContinue.NoProblems, employee);
    }

    [AllowAnonymous]
    [WolverinePost("/api/auth/login")]
    public static SignInBearerTokenResult Post(Login message, Employee employee)
    {
        var principal = GetClaimsPrincipal(BearerTokenDefaults.AuthenticationScheme, employee);
        return TypedResults.Extensions.SignInBearerToken(principal);
    }

    [AllowAnonymous]
    [WolverinePost("/api/auth/cookielogin")]
    public static SignInCookiesResult PostCookies(Login message, string? returnUrl, Employee employee, HttpContext context)
    {
        var principal = GetClaimsPrincipal(CookieAuthenticationDefaults.AuthenticationScheme, employee);

        // 添加返回URL的默认处理逻辑
        if (string.IsNullOrWhiteSpace(returnUrl) || !IsLocalUrl(returnUrl))
        {
            // The blank test must run first, because IsLocalUrl reads url[0] and would fail on an
            // empty string. For example, a PathBase of /app gives /app/.
            returnUrl = context.Request.PathBase + "/";
        }

        return TypedResults.Extensions.SignInCookies(principal, new AuthenticationProperties { RedirectUri = returnUrl });
    }

    private static bool IsLocalUrl(string url) =>
        url[0] == '/'
        && (url.Length == 1 || (url[1] != '/' && url[1] != '\\'))
        && !url.Any(char.IsControl);

    public static ClaimsPrincipal GetClaimsPrincipal(string authenticationScheme, Employee employee)
    {
        var claimsIdentity = new ClaimsIdentity(authenticationScheme);
        claimsIdentity.AddClaims(CurrentUser.GetClaims(employee));

        return new ClaimsPrincipal(claimsIdentity);
    }
}
