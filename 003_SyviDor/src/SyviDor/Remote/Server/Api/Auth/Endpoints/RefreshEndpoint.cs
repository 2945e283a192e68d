/*
 * Exchanges a refresh token for a new bearer token. Load unprotects the token with the bearer
 * scheme's protector. It returns a 401 when the ticket cannot be read, has no expiry or has
 * expired, or names no user or a user who is no longer stored. Otherwise it passes the stored
 * employee to Post, which issues fresh claims from it.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.BearerToken;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using Marten;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Resources.Localization;
using System.Security.Claims;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Auth.Endpoints;

public static class RefreshEndpoint
{
    public static async Task<(ProblemDetails, Employee?)> Load(Refresh message, IOptionsMonitor<BearerTokenOptions> optionsMonitor, IDocumentSession session)
    {
        var optionsSnapshot = optionsMonitor.Get(BearerTokenDefaults.AuthenticationScheme);
        var refreshTicket = optionsSnapshot.RefreshTokenProtector.Unprotect(message.RefreshToken);

        // A token that fails to unprotect gives a null ticket, and the pattern also fails when
        // ExpiresUtc is missing, so both cases end here.
        if (refreshTicket?.Properties.ExpiresUtc is not { } expiresUtc)
        {
            return (new ProblemDetails { Detail = Texts.RefreshEndpoint_Load_InvalidToken, Status = StatusCodes.Status401Unauthorized }, null);
        }

        // Equal times count as expired: a ticket with ExpiresUtc 12:00 is refused at exactly
        // 12:00.
        if (DateTimeOffset.UtcNow >= expiresUtc)
        {
            return (new ProblemDetails { Detail = Texts.RefreshEndpoint_Load_TokenExpired, Status = StatusCodes.Status401Unauthorized }, null);
        }

        var currentUser = CurrentUser.GetCurrentUser(refreshTicket.Principal);
        if (currentUser is null)
        {
            return (new ProblemDetails { Detail = Texts.RefreshEndpoint_Load_UserNotFound, Status = StatusCodes.Status401Unauthorized }, null);
        }

        // Reloading the employee makes the new token's claims come from the stored record rather
        // than from the old ticket.
        var employee = await session.LoadAsync<Employee>(currentUser.Id);
        if (employee is null)
        {
            return (new ProblemDetails { Detail = Texts.RefreshEndpoint_Load_UserNotFoundInDb, Status = StatusCodes.Status401Unauthorized }, null);
        }

        return (WolverineContinue.NoProblems, employee);
    }

    [AllowAnonymous]
    [WolverinePost("/api/auth/refresh")]
    [ProducesResponseType(StatusCodes.Status401Unauthorized)]
    public static SignInBearerTokenResult Post(Refresh message, Employee employee)
    {
        var claimsIdentity = new ClaimsIdentity(BearerTokenDefaults.AuthenticationScheme);
        claimsIdentity.AddClaims(CurrentUser.GetClaims(employee));
        var principal = new ClaimsPrincipal(claimsIdentity);

        return TypedResults.Extensions.SignInBearerToken(principal);
    }
}
