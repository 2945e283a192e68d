/*
 * Stores the current user per async flow. Code that runs between UseCurrentUser and disposal of
 * its result can read it. The AsyncLocal holds a mutable holder, so clearing the user reaches
 * every flow that copied the same holder.
 */
using System.Security.Claims;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Shared.Helpers;


namespace SyviDor.Remote.Server.Api.Auth;

public interface ICurrentUserService
{
    CurrentUser? CurrentUser { get; set; }

    /// <summary>
    /// Throws when no user is set, or when GetCurrentUser returned null for the principal.
    /// </summary>
    CurrentUser RequiredCurrentUser
        => CurrentUser ?? throw new InvalidOperationException("CurrentUser cannot be determined. The user might not be authenticated or the authentication context is not available.");

    IDisposable UseCurrentUser(ClaimsPrincipal principal)
    {
        CurrentUser = Auth.CurrentUser.GetCurrentUser(principal);
        return new DisposableAction(() =>
        {
            CurrentUser = null;
        });
    }

    /// <summary>
    /// Runs code as a given employee with no incoming principal. It builds an identity from the
    /// employee's claims, using "BearerToken" as the scheme unless one is given.
    /// </summary>
    IDisposable UseCurrentUser(Employee employee, string? authenticationScheme = default)
    {
        authenticationScheme ??= "BearerToken";
        var identity = new ClaimsIdentity(authenticationScheme);
        identity.AddClaims(Auth.CurrentUser.GetClaims(employee));

        var principal = new ClaimsPrincipal(identity);
        return UseCurrentUser(principal);
    }
}

public class CurrentUserService : ICurrentUserService
{
    private readonly AsyncLocal<CurrentUserHolder?> _currentUserContext = new();

    public CurrentUser? CurrentUser
    {
        get => _currentUserContext.Value?.CurrentUser;
        set
        {
            // Clearing the old holder in place, instead of only replacing it, also blanks the user
            // for child tasks that captured this holder.
            var holder = _currentUserContext.Value;
            if (holder is not null)
            {
                holder.CurrentUser = null;
            }

            // Assigning null leaves the cleared holder in place, so later reads return null.
            if (value is not null)
            {
                _currentUserContext.Value = new CurrentUserHolder { CurrentUser = value };
            }
        }
    }

    private sealed class CurrentUserHolder
    {
        public CurrentUser? CurrentUser { get; set; }
    }
}
