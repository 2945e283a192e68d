/*
 * Signs out a cookie session. Load returns a 400 for any identity that the cookie scheme did not
 * authenticate, such as a bearer-token caller. Post then clears the cookie and redirects to a
 * local return URL or to the site root.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Resources.Localization;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Auth.Endpoints;

public static class LogoutEndpoint
{
    public static ProblemDetails Load(HttpContext context)
    {
        var authenticationType = context.User.Identity?.AuthenticationType;
        if (authenticationType != CookieAuthenticationDefaults.AuthenticationScheme)
        {
            return new ProblemDetails { Detail = Texts.LogoutEndpoint_Load_CookiesOnly, Status = StatusCodes.Status400BadRequest };
        }

        return WolverineContinue.NoProblems;
    }

    [Authorize]
    [WolverineGet("/api/auth/cookielogout")]
    public static SignOutCookiesResult Post(string? returnUrl, HttpContext context)
    {
        // 添加返回URL的默认处理逻辑
        if (string.IsNullOrWhiteSpace(returnUrl) || !IsLocalUrl(returnUrl))
        {
            // The blank test keeps IsLocalUrl from reading url[0] of an empty string. This check
            // matches the one in LoginEndpoint.
            returnUrl = context.Request.PathBase + "/";
        }
        return TypedResults.Extensions.SignOutCookies(new AuthenticationProperties { RedirectUri = returnUrl });
    }

    private static bool IsLocalUrl(string url) =>
        url[0] == '/'
        && (url.Length == 1 || (url[1] != '/' && url[1] != '\\'))
        && !url.Any(char.IsControl);
}
