using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Localization;
using Microsoft.AspNetCore.Routing;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Web.Pages.Localization;

public static class ChangeLanguageEndpoint
{
    public static readonly string[] SupportedLanguages = ["en", "de"];

    [WolverineGet("/localization/change-language")]
    public static RedirectHttpResult Get(HttpContext context, string language, string returnUrl)
    {
        // An empty or non-local return URL falls back to the app root, so the redirect stays on
        // this host.
        if (string.IsNullOrWhiteSpace(returnUrl) || !IsLocalUrl(context, returnUrl))
        {
            returnUrl = context.Request.PathBase + "/";
        }

        language = language?.ToLowerInvariant();
        
        if (!string.IsNullOrWhiteSpace(language) && SupportedLanguages.Contains(language))
        {
            context.Response.Cookies.Append(
                CookieRequestCultureProvider.DefaultCookieName,
                CookieRequestCultureProvider.MakeCookieValue(new(language, language))
            );
        }

        return TypedResults.Redirect(returnUrl, false, false);
    }

    private static bool IsLocalUrl(HttpContext context, string url)
    {
        if (url.Any(char.IsControl))
        {
            return false;
        }

        if (url[0] == '/')
        {
            // A lone "/" is allowed; "//x" and "/\x" would be read by browsers as another host.
            return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
        }

        // Absolute URLs pass only with http(s) and the same host and port as this request.
        return Uri.TryCreate(url, UriKind.Absolute, out Uri? uri)
            && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
            && string.Equals(uri.Authority, context.Request.Host.Value, StringComparison.OrdinalIgnoreCase);
    }
}
