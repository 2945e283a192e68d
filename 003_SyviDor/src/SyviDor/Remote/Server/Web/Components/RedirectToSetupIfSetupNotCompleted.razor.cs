/*
 * Once after the first render, asks the setup service whether setup is complete and, if not,
 * navigates to the setup page without a full page load and without replacing the history entry.
 */
using Microsoft.AspNetCore.Components;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Web.Components;

public class RedirectToSetupIfSetupNotCompleted : ComponentBase {
    [InjectAttribute]
    private ISetupService SetupService { get; set; } = default!;

    [InjectAttribute]
    private NavigationManager NavigationManager { get; set; } = default!;

    protected override async Task OnAfterRenderAsync(bool firstRender) {
        if (firstRender) {
            if (!await this.SetupService.IsCompleted()) {
                this.NavigationManager.NavigateTo("setup", false, false);
            }
        }
    }
}
