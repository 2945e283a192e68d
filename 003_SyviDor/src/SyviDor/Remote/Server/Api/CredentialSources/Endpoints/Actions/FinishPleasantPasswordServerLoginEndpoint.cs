/*
 * Completes a Pleasant Password Server login for the current user and saves the resulting tokens
 * on the credential source. Wolverine runs Validate before Post, so Post only sees sources of the
 * Pleasant type with a non-blank Url. Post exchanges the login URLs for tokens, encrypts both
 * tokens, and replaces the current user's stored auth entry.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.CredentialSources.Entities;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints.Actions;

public static class FinishPleasantPasswordServerLoginEndpoint
{
    /// <summary>
    /// Any ProblemDetails other than NoProblems stops the request with status 400, so Post's cast
    /// below never runs on a wrong source type.
    /// </summary>
    public static ProblemDetails Validate(CredentialSource credentialSource)
    {
        if (credentialSource is not CredentialSourcePleasantPasswordServer)
        {
            return new ProblemDetails()
            {
                Detail = Texts.PleasantPasswordServerLogin_Validate_InvalidCredentialSource, Status = 400
            };
        }

        // The cast is safe only because the type check above has already returned for other source
        // types.
        if (string.IsNullOrWhiteSpace(((CredentialSourcePleasantPasswordServer)credentialSource).Url))
        {
            return new ProblemDetails()
            {
                Detail = Texts.PleasantPasswordServerLogin_Validate_NoUrl, Status = 400
            };
        }

        return WolverineContinue.NoProblems;
    }

    [Authorize]
    [WolverinePost("/api/credentialsources/{id}/actions/finish-pleasant-password-server-login")]
    public static async Task Post(FinishPleasantPasswordServerLogin request,
        [Document(Required = true)] CredentialSource credentialSource,
        ICurrentUserService currentUserService,
        IPleasantPasswordService pleasantPasswordService, IPersistedCryptoService persistedCryptoService,
        IDocumentSession documentSession)
    {
        // Relies on Validate having rejected every non-Pleasant source.
        var pleasant = (CredentialSourcePleasantPasswordServer)credentialSource;
        var (newAccessToken, expiresAt, newRefreshToken) =
            await pleasantPasswordService.FinishLogin(pleasant.Url, request.AuthorizeUrl, request.RedirectedUrl);

        // Removing before adding keeps at most one auth entry per employee, so logging in again
        // replaces older tokens.
        pleasant.EmployeeAuths.RemoveAll(f => f.EmployeeId == currentUserService.RequiredCurrentUser.Id);
        pleasant.EmployeeAuths.Add(new PleasantPasswordServerEmployeeAuth()
        {
            EmployeeId = currentUserService.RequiredCurrentUser.Id,
            EncryptedAccessToken = persistedCryptoService.Encrypt(newAccessToken, KeyPurpose.PleasantPasswordServerAccessToken),
            ExpiresAt = expiresAt,
            EncryptedRefreshToken = persistedCryptoService.Encrypt(newRefreshToken, KeyPurpose.PleasantPasswordServerRefreshToken)
        });
        // Store only queues the changed document in the session; the write happens when the
        // session is saved.
        documentSession.Store(pleasant);
    }
}
