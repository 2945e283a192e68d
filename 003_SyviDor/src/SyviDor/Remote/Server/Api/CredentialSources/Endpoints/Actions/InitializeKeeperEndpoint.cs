/*
 * Adds a POST action that links a Keeper credential source to the Keeper service. Validate rejects
 * any other source type with a 400 before Post runs, and Post exchanges the one-time access token
 * for a configuration that it sets on the source document.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Caching.Memory;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.CredentialSources.Entities;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints.Actions;

public static class InitializeKeeperEndpoint
{
    public static ProblemDetails? Validate(CredentialSource? credentialSource)
    {
        if (credentialSource is not CredentialSourceKeeper)
        {
            return new ProblemDetails
            {
                Detail = "The credential source is not a Keeper credential source.",
                Status = StatusCodes.Status400BadRequest,
            };
        }

        return WolverineContinue.NoProblems;
    }
    
    [WolverinePost("/api/credentialsources/{id}/actions/initialize-keeper")]
    [Authorize(Policy = "CredentialSources")]
    public static async Task Post(InitializeKeeper request, [Document(Required = true)] CredentialSource credentialSource, IKeeperService keeperService, IDocumentSession documentSession)
    {
        // The cast relies on Validate having already confirmed the type.
        var keeper = (CredentialSourceKeeper) credentialSource;
        keeper.Config = await keeperService.Initialize(request.OneTimeAccessToken);
        
        // Store only queues the updated document in the Marten session; it is written when the
        // session's changes are saved.
        documentSession.Store(keeper);
    }
}
