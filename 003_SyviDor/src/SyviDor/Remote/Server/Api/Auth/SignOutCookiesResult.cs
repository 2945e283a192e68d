/*
 * An endpoint result that signs the user out of the cookie scheme, with optional authentication
 * properties, and declares 200 and 302 in the endpoint metadata for generated API docs.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http.Metadata;
using System.Reflection;

namespace SyviDor.Remote.Server.Api.Auth;

public class SignOutCookiesResult : IResult, IEndpointMetadataProvider
{
    private readonly AuthenticationProperties? _properties;

    public SignOutCookiesResult(AuthenticationProperties? properties)
    {
        _properties = properties;
    }

    /// <summary>
    /// Only the cookie scheme is signed out; a bearer token already issued stays usable until it
    /// expires.
    /// </summary>
    public Task ExecuteAsync(HttpContext httpContext)
        => httpContext.SignOutAsync(CookieAuthenticationDefaults.AuthenticationScheme, _properties);

    /// <summary>
    /// Populates Swagger metadata for this result type. (SignOutResult doesn't provide this metadata for some reason,
    /// so we add it here)
    /// </summary>
    public static void PopulateMetadata(MethodInfo method, EndpointBuilder builder)
    {
        builder.Metadata.Add(new ProducesResponseTypeMetadata(StatusCodes.Status200OK));
        builder.Metadata.Add(new ProducesResponseTypeMetadata(StatusCodes.Status302Found));
    }
}

public static class SignOutCookiesResultExtensions
{
    /// <summary>
    /// Allows writing Results.Extensions.SignOutCookies(properties); pass null to use the handler's
    /// default sign-out behavior.
    /// </summary>
    public static SignOutCookiesResult SignOutCookies(this IResultExtensions ext, AuthenticationProperties? properties)
        => new SignOutCookiesResult(properties);
}
