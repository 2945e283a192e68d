/*
 * Starts an external sign-in for anonymous callers. The service turns the client type into a login
 * URL and a state value, and both go back to the caller.
 */
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Auth.Endpoints;

public static class StartExternalLoginEndpoint
{
    [AllowAnonymous]
    [WolverinePost("/api/auth/start-external-login")]
    public static async Task<StartExternalLoginResult> Post(StartExternalLogin request, IExternalLoginService externalLoginService)
    {
        var (url, state) = await externalLoginService.StartLogin(request.ClientType);
        return new(url, state);
    }
}
