/*
 * Registers one authorization policy per public property of EmployeeRights, picks the
 * authentication scheme for each request, and changes how cookie login redirects are answered.
 * Each policy is named after its property and has two parts: a check that a current user can be
 * read from the principal, and an EmployeeRightRequirement that EmployeeRightRequirementHandler
 * resolves against the rights cache. ChooseDefaultScheme looks only at the Authorization header.
 * OnCookieRedirectToLogin returns 401 to API callers and redirects other callers.
 */
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.Net.Http.Headers;
using SyviDor.Remote.Server.Api.Employees.Entities;

namespace SyviDor.Remote.Server.Api.Auth;

public static class AuthHelper
{
    public const string Scheme = "BEARER_OR_COOKIE";

    public static void ConfigurePolicies(AuthorizationOptions options)
    {
        foreach (var property in typeof(EmployeeRights).GetProperties())
        {
            // Built once per property, outside the policy callback, so each policy keeps the
            // selector for its own property.
            var expr = CreateExpression(property);
            
            options.AddPolicy(property.Name, policy =>
            {
                policy
                    .RequireAssertion(f => CurrentUser.GetCurrentUser(f.User) is not null)
                    .AddRequirements(
                        new EmployeeRightRequirement(expr));
            });
        }

        // Builds x => x.Property for the given property; that property must be bool-typed to fit
        // Func<EmployeeRights, bool>.
        Expression<Func<EmployeeRights, bool>> CreateExpression(PropertyInfo propertyInfo)
        {
            // Define parameter
            var parameter = Expression.Parameter(typeof(EmployeeRights), "x");

            // Create property access: x.PropertyName
            var propertyAccess = Expression.MakeMemberAccess(parameter, propertyInfo);

            // Create lambda: x => x.PropertyName
            return Expression.Lambda<Func<EmployeeRights, bool>>(propertyAccess, parameter);
        }
    }

    public static string ChooseDefaultScheme(HttpContext context)
    {
        var authorization = (string?) context.Request.Headers[HeaderNames.Authorization];

        // The match is case-sensitive and needs the trailing space: "Bearer abc" selects
        // BearerToken, but "bearer abc", an empty header or a missing header falls back to
        // cookies.
        if (!string.IsNullOrEmpty(authorization) && authorization.AsSpan().StartsWith("Bearer "))
        {
            return "BearerToken";
        }

        return CookieAuthenticationDefaults.AuthenticationScheme;
    }

    public static Task OnCookieRedirectToLogin(
        RedirectContext<CookieAuthenticationOptions> context)
    {
        // Matches whole segments, ignoring case: "/api" and "/API/x" get a 401, while "/apix" is
        // redirected to the login page.
        if (context.Request.Path.StartsWithSegments(new PathString("/api"), StringComparison.OrdinalIgnoreCase))
        {
            context.Response.StatusCode = StatusCodes.Status401Unauthorized;
        }
        else
        {
            context.Response.Redirect(context.Options.LoginPath!);
        }

        return Task.CompletedTask;
    }
}
