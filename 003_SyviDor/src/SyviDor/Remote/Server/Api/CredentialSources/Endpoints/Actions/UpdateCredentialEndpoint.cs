/*
 * Updates one entry inside an external credential source. Validate runs first and returns a 400
 * when no loader claims the source or when none of the five optional fields in UpdateCredential is
 * set. Post then passes each field to the loader's UpdateEntry and maps a NotSupportedException
 * from the loader to a plain 400.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.CredentialSources.Entities;
using SyviDor.Remote.Server.Resources.Localization;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints.Actions;
public static class UpdateCredentialEndpoint
{
    public static ProblemDetails? Validate(UpdateCredential request, CredentialSource credentialSource, IEnumerable<ICredentialLoader> credentialLoaders)
    {
        // Check for supported credential source type
        var credentialLoader = credentialLoaders.SingleOrDefault(f => f.CanHandle(credentialSource));
        // A null loader means no registered loader accepted this source; more than one match would
        // already have thrown inside SingleOrDefault.
        if (credentialLoader is null)
        {
            return new ProblemDetails
            {
                Detail = "Credential source type not supported.",
                Status = StatusCodes.Status400BadRequest
            };
        }

        // Check for valid request
        if (!request.NewName.HasValue &&
            !request.NewUsername.HasValue &&
            !request.NewPassword.HasValue &&
            !request.NewNotes.HasValue &&
            !request.NewUrl.HasValue)
        {
            // A request carrying only NewPassword passes, but one with all five fields absent is
            // rejected here.
            return new ProblemDetails
            {
                Detail = "At least one field must be updated.",
                Status = StatusCodes.Status400BadRequest
            };
        }

        return WolverineContinue.NoProblems;
    }
    
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status400BadRequest)]
    [WolverinePost("/api/credentialsources/{id}/actions/update-credential")]
    [Authorize]
    public static async Task<Results<Ok, BadRequest>> Post([Document(Required = true)] CredentialSource credentialSource, UpdateCredential request, IEnumerable<ICredentialLoader> credentialLoaders, IDocumentSession documentSession, CancellationToken token)
    {
        try
        {     
            var credentialLoader = credentialLoaders.Single(f => f.CanHandle(credentialSource));
            // Each optional field becomes its value when GetNotNull succeeds and null otherwise,
            // so with only NewPassword set the loader receives null for name, username, notes and
            // URL.
            await credentialLoader.UpdateEntry(credentialSource, request.ExternalId, request.NewName.GetNotNull(out var newName) ? newName : null, request.NewUsername.GetNotNull(out var newUsername) ? newUsername : null, request.NewPassword.GetNotNull(out var newPassword) ? newPassword : null, request.NewNotes.GetNotNull(out var newNotes) ? newNotes : null, request.NewUrl.GetNotNull(out var newUrl) ? newUrl : null, documentSession, token);

            return TypedResults.Ok();
        }
        catch (NotSupportedException)
        {
            return TypedResults.BadRequest();
        }
    }
}
