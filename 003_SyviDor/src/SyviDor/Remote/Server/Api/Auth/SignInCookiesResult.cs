/*
 * An endpoint result that signs the principal in under the cookie scheme, with optional
 * authentication properties, and declares its possible status codes in the endpoint metadata. The
 * extension method makes it available through Results.Extensions.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http.Metadata;
using System.Reflection;
using System.Security.Claims;

namespace SyviDor.Remote.Server.Api.Auth;

public class SignInCookiesResult : IResult, IEndpointMetadataProvider
{
    private readonly ClaimsPrincipal _principal;
    private readonly AuthenticationProperties? _properties;

    public SignInCookiesResult(ClaimsPrincipal principal, AuthenticationProperties? properties)
    {
        _principal = principal;
        _properties = properties;
    }

    /// <summary>
    /// A null _properties means default cookie settings are used; properties passed in can set
    /// values such as persistence or a redirect target.
    /// </summary>
    public Task ExecuteAsync(HttpContext httpContext)
        => httpContext.SignInAsync(CookieAuthenticationDefaults.AuthenticationScheme, _principal, _properties);

    /// <summary>
    /// Populates Swagger metadata for this result type. (SignInResult doesn't provide this metadata for some reason,
    /// so we add it here)
    /// </summary>
    public static void PopulateMetadata(MethodInfo method, EndpointBuilder builder)
    {
        // Both 200 and 302 are listed because the cookie handler may answer either directly or
        // with a redirect.
        builder.Metadata.Add(new ProducesResponseTypeMetadata(200));
        builder.Metadata.Add(new ProducesResponseTypeMetadata(302));
    }
}

public static class SignInCookiesResultExtensions
{
    public static SignInCookiesResult SignInCookies(this IResultExtensions ext, ClaimsPrincipal principal,
        AuthenticationProperties? properties)
        => new SignInCookiesResult(principal, properties);
}
