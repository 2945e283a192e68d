/*
 * An endpoint result that signs the principal in under the built-in bearer-token scheme, so that
 * the scheme's handler writes the token response. It also declares a 200 response of type
 * AccessTokenResponse in the endpoint metadata.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.BearerToken;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http.Metadata;
using System.Reflection;
using System.Security.Claims;

namespace SyviDor.Remote.Server.Api.Auth;

public class SignInBearerTokenResult : IResult, IEndpointMetadataProvider
{
    public SignInBearerTokenResult(ClaimsPrincipal principal)
    {
        Principal = principal;
    }

    public ClaimsPrincipal Principal { get; internal set; }

    /// <summary>
    /// Nothing is written to the response here; the output depends entirely on the bearer-token
    /// handler registered for that scheme.
    /// </summary>
    public Task ExecuteAsync(HttpContext httpContext)
        => httpContext.SignInAsync(BearerTokenDefaults.AuthenticationScheme, Principal);

    public static void PopulateMetadata(MethodInfo method, EndpointBuilder builder)
    {
        // Add response type metadata 
        builder.Metadata.Add(new ProducesResponseTypeMetadata(
            StatusCodes.Status200OK,
            typeof(AccessTokenResponse)));
    }
}

public static class SignInBearerTokenResultExtensions
{
    /// <summary>
    /// Allows writing Results.Extensions.SignInBearerToken(principal) next to the built-in results.
    /// </summary>
    public static SignInBearerTokenResult SignInBearerToken(this IResultExtensions ext, ClaimsPrincipal principal)
        => new SignInBearerTokenResult(principal);
}
