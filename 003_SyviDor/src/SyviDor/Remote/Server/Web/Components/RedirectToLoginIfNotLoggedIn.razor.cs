/*
 * Runs once after the first render: it awaits the cascaded authentication state and, when no
 * current user can be resolved from the principal, navigates to the auth page, guarding pages that
 * need a login.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using SyviDor.Remote.Server.Api;
using Auth = SyviDor.Remote.Server.Api.Auth;

namespace SyviDor.Remote.Server.Web.Components;

public class RedirectToLoginIfNotLoggedIn : ComponentBase {

    [InjectAttribute]
    private NavigationManager NavigationManager { get; set; } = default!;

    [CascadingParameter]
    public Task<AuthenticationState>? AuthenticationState { get; set; }

    protected override async Task OnAfterRenderAsync(bool firstRender) {
        if (firstRender) {
            // Awaiting a null task throws, so an authentication state cascade must surround this
            // component.
            AuthenticationState authenticationState = await this.AuthenticationState!;

            Auth.CurrentUser? user = Auth.CurrentUser.GetCurrentUser(authenticationState.User);

            if (user == null) {
                this.NavigationManager.NavigateTo("auth");
            }
        }
    }
}
