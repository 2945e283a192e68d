/*
 * Serves an authorized, licensed POST that fetches a credential from an external source stored as
 * a Marten document. The one loader whose CanHandle accepts the source is chosen. Username,
 * password, TOTP and Supremo OTP are then each resolved only when the GetCredential request asks
 * for them. The steps run in sequence, and the Supremo OTP step reuses the password resolved just
 * before it, so that order must be kept. Any part not requested comes back as null in the
 * ExternalCredential.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.CredentialSources.Entities;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Shared.Extensions;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints.Actions;

/// <summary>
/// Dependencies come from the primary constructor and are shared by every resolve helper; the
/// document session is handed to each loader call.
/// </summary>
public class GetCredentialEndpoint(
    ICurrentUserService currentUserService,
    IDocumentSession session,
    IEnumerable<ICredentialLoader> credentialLoaders,
    IOptionsMonitor<ApplicationOptions> applicationOptions,
    ISupremoService supremoService
)
{
    /// <summary>
    /// Single throws if no loader or more than one loader claims the source, so exactly one
    /// registered ICredentialLoader must handle each source type.
    /// </summary>
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status400BadRequest)]
    [RequiresLicense]
    [Authorize]
    [WolverinePost("/api/credentialsources/{id}/actions/get-credential")]
    public async Task<ExternalCredential> GetCredentialSourceData([Document(Required = true)] CredentialSource credentialSource, GetCredential credentials)
    {
        // Resolve provider type
        var loader = credentialLoaders.Single(f => f.CanHandle(credentialSource));

        // Retrieve and set username
        var username = await ResolveUsername(credentialSource, loader, credentials);

        // Retrieve and set password
        var password = await ResolvePassword(credentialSource, loader, credentials);

        // Retrieve and set TOTP
        var totp = await ResolveTOTP(credentialSource, loader, credentials);

        // Retrieve and set Supremo Otp
        var supremoOtp = await ResolveSupremoOtp(password, credentials);

        return new ExternalCredential(username, password, totp, supremoOtp);
    }
    
    private async Task<string?> ResolveUsername(CredentialSource credentialSource, ICredentialLoader loader, GetCredential request)
    {
        if (!request.ResolveUsername()) return null;

        var user = currentUserService.RequiredCurrentUser;
        // The comment names the requesting user and the current application name, read from
        // IOptionsMonitor on each call, and is passed to the loader with the lookup.
        var comment = Texts.GetExternalCredentials_Username_Comment.Format(
            user.FirstName,
            user.LastName,
            user.Email,
            applicationOptions.CurrentValue.ApplicationName
        );

        try
        {
            return await loader.GetUsername(credentialSource, request.CredentialSourceExternalId, comment, session, CancellationToken.None);
        }
        catch (NotSupportedException)
        {
            // A loader that cannot supply usernames signals it with NotSupportedException, which
            // yields a null username instead of failing the whole request.
            return null;
        }
    }

    private async Task<string?> ResolvePassword(CredentialSource credentialSource, ICredentialLoader loader, GetCredential request)
    {
        if (!request.ResolvePassword()) return null;

        var user = currentUserService.RequiredCurrentUser;
        var comment = Texts.GetExternalCredentials_Password_Comment.Format(
            user.FirstName,
            user.LastName,
            user.Email,
            applicationOptions.CurrentValue.ApplicationName
        );

        // Unlike the username and TOTP steps, a NotSupportedException from GetPassword is not
        // caught here.
        return await loader.GetPassword(credentialSource, request.CredentialSourceExternalId, comment, session, CancellationToken.None);
    }

    private async Task<string?> ResolveTOTP(CredentialSource credentialSource, ICredentialLoader loader, GetCredential request)
    {
        if (!request.ResolveTotp()) return null;

        try
        {
            return await loader.GetTOTP(credentialSource, request.CredentialSourceExternalId, session, CancellationToken.None);
        }
        catch (NotSupportedException)
        {
            return null;
        }
    }

    private async Task<string?> ResolveSupremoOtp(string? password, GetCredential request)
    {
        if (!request.ResolveSupremoOtp()) return null;

        // Receives the password from ResolvePassword, which is null when the password was not
        // requested.
        return await supremoService.ResolveSupremoOtp(password);
    }
}
