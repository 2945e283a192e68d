/*
 * Starts a login against a Pleasant Password Server source. Validate returns a 400 when the source
 * is another type or has a blank URL. Only then does the GET handler ask the password service for
 * a code verifier and login URL, which it returns to the caller.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.CredentialSources.Entities;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints.Actions;

public static class StartPleasantPasswordServerLoginEndpoint
{
    public static ProblemDetails? Validate(CredentialSource? credentialSource)
    {
        if (credentialSource is not CredentialSourcePleasantPasswordServer pleasantPasswordServer)
        {
            return new ProblemDetails
            {
                Detail = Texts.PleasantPasswordServerLogin_Validate_InvalidCredentialSource,
                Status = StatusCodes.Status400BadRequest
            };
        }

        // Whitespace-only URLs are rejected as well as null or empty ones, so StartLogin is not
        // handed a blank URL.
        if (string.IsNullOrWhiteSpace(pleasantPasswordServer.Url))
        {
            return new ProblemDetails
            {
                Detail = Texts.PleasantPasswordServerLogin_Validate_NoUrl,
                Status = StatusCodes.Status400BadRequest
            };
        }

        return WolverineContinue.NoProblems;
    }


    [WolverineGet("/api/credentialsources/{id}/actions/start-pleasant-password-server-login")]
    [Authorize]
    public static StartPleasantPasswordServerLoginResult Post([Document(Required = true)] CredentialSource credentialSource, IPleasantPasswordService pleasantPasswordService)
    {
        // The cast depends on Validate having already checked the type.
        var pleasantPasswordServer = (CredentialSourcePleasantPasswordServer)credentialSource;

        // The code verifier is not persisted here; it is only returned in the result alongside the
        // login URL.
        var (codeVerifier, loginUrl) = pleasantPasswordService.StartLogin(pleasantPasswordServer.Url);

        return new StartPleasantPasswordServerLoginResult(codeVerifier, loginUrl);
    }
}
