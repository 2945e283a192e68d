/*
 * Runs once after the first render: it awaits the cascaded authentication state and navigates to
 * the base-relative root if a current user can be resolved from the principal, so logged-in users
 * leave pages meant for anonymous visitors.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using SyviDor.Remote.Server.Api;
using Auth = SyviDor.Remote.Server.Api.Auth;

namespace SyviDor.Remote.Server.Web.Components;

public class RedirectToIndexIfLoggedIn : ComponentBase {

    [InjectAttribute]
    private NavigationManager NavigationManager { get; set; } = default!;

    [CascadingParameter]
    public Task<AuthenticationState>? AuthenticationState { get; set; }

    protected override async Task OnAfterRenderAsync(bool firstRender) {
        if (firstRender) {
            // Awaiting a null task throws, so this component must sit inside an authentication
            // state cascade.
            AuthenticationState authenticationState = await this.AuthenticationState!;

            Auth.CurrentUser? user = Auth.CurrentUser.GetCurrentUser(authenticationState.User);

            if (user != null) {
                this.NavigationManager.NavigateTo("");
            }
        }
    }
}
