/*
 * Admin page for saving database settings and then offering a service restart. A successful save
 * shows a toast, and its restart button leads to ToastCallback. That callback restarts the service
 * and passes the browser the public URL to reconnect to, or shows a dialog if the restart fails.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Authorization;
using Microsoft.FluentUI.AspNetCore.Components;
using static Microsoft.FluentUI.AspNetCore.Components.Icons.Regular.Size20;
using Microsoft.Extensions.Options;
using Microsoft.JSInterop;

using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Server.Web.Components;


namespace SyviDor.Remote.Server.Web.Pages.Admin;


[Authorize(Policy = "ServerAdministration")]
public partial class DatabasePage : ComponentBase
{
    /// <summary>
    /// Initialized with null! to silence nullability checks, so it must be assigned before OnSave
    /// uses it.
    /// </summary>
    private DatabaseConfiguration _databaseConfiguration = null!;

    private async Task OnSave()
    {
        var success = await _databaseConfiguration.SaveChanges();
        // A failed save shows no toast and offers no restart.
        if (success)
        {
            ToastService.ShowSuccess(
                Texts.DatabasePage_SaveSuccess_Title,
                (int)TimeSpan.FromSeconds(10).TotalMilliseconds,
                Texts.DatabasePage_RestartButton,
                EventCallback.Factory.Create<ToastResult>(this, ToastCallback));
        }
    }

    private async Task ToastCallback(ToastResult toastResult)
    {
        // A cancelled toast result skips the restart entirely.
        if (!toastResult.Cancelled)
        {
            var success = await SetupService.RestartThisService();
            if (!success)
            {
                var dialog = await DialogService.ShowInfoAsync(
                    Texts.DatabasePage_RestartFailed_Message,
                    Texts.DatabasePage_RestartFailed_Title,
                    null);
                // Waits for the dialog to close, then returns without asking the browser to
                // reconnect.
                await dialog.Result;
                return;
            }

            var newAddress = WebserverOptions.CurrentValue.GetResolvedPublicUrl();
            await JSRuntime.InvokeVoidAsync("tryConnectAfterServerRestart", newAddress);
        }
    }    
}
