/*
 * Switches the UI language by writing the chosen culture into the ASP.NET Core request-culture
 * cookie, then redirects back.
 */
using JasperFx.Core.Reflection;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Localization;
using SyviDor.Remote.Server.Web.Services;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Web.Pages.Localization;

public class ChangeLanguageEndpoint
{
    [WolverineGet(WebRoutes.Localization.ChangeLanguage)]
    public static RedirectHttpResult Get(
        HttpContext context,
        string language,
        string? returnUrl
    )
    {
        // The cookie lasts one year, is sent only over HTTPS and on same-site requests, and is
        // marked essential so cookie-consent checks do not block it.
        context.Response.Cookies.Append(
            CookieRequestCultureProvider.DefaultCookieName,
            CookieRequestCultureProvider.MakeCookieValue(new(language)),
            new CookieOptions()
            {
                Expires = DateTimeOffset.UtcNow.AddYears(1),
                Secure = true,
                IsEssential = true,
                SameSite = SameSiteMode.Strict,
            }
        );

        // LocalRedirect rejects URLs that are not local; a null or empty returnUrl falls back to
        // the site root.
        return TypedResults.LocalRedirect(string.IsNullOrEmpty(returnUrl) ? "/" : returnUrl);
    }
}
