using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using SyviDor.Remote.Server.Web.Layout;

namespace SyviDor.Remote.Server.Web.Pages.Auth;

[Authorize]
[Route("/auth/logout")]
[Layout(typeof(SimpleLayout))]
public class LogoutPage : ComponentBase
{
    [Inject]
    private NavigationManager NavigationManager { get; set; }
    
    protected override void OnAfterRender(bool firstRender)
    {
        if (firstRender)
        {
            // forceLoad sends a real request to the server logout endpoint instead of client
            // routing. returnUrl points back to the sign-in page.
            NavigationManager.NavigateTo($"api/auth/cookielogout?returnUrl={NavigationManager.BaseUri}auth", true);
        }
    }
}
