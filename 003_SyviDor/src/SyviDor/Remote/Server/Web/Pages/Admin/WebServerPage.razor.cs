/*
 * Admin page for saving web server settings and then offering a service restart. A successful save
 * raises a ten-second toast whose action runs ToastCallback. The callback restarts the service and
 * then either reports the failure in a dialog or has the browser try the resolved public URL.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Authorization;
using Microsoft.FluentUI.AspNetCore.Components;
using Microsoft.Extensions.Options;
using static Microsoft.FluentUI.AspNetCore.Components.Icons.Regular.Size20;
using Microsoft.JSInterop;

using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Server.Web.Components;


namespace SyviDor.Remote.Server.Web.Pages.Admin;


[Authorize(Policy = "ServerAdministration")]
public partial class WebServerPage : ComponentBase
{
    /// <summary>
    /// Initialized with null!, so it must be assigned before OnSave calls SaveChanges on it.
    /// </summary>
    private WebserverConfiguration _webserverConfiguration = null!;

    private async Task OnSave()
    {
        var success = await _webserverConfiguration.SaveChanges();
        if (success)
        {
            // The duration is 10 seconds converted to 10000 milliseconds and cast to int.
            ToastService.ShowSuccess(
                Texts.WebServerPage_SaveSuccess_Title,
                (int)TimeSpan.FromSeconds(10).TotalMilliseconds,
                Texts.WebServerPage_RestartButton,
                EventCallback.Factory.Create<ToastResult>(this, ToastCallback));
        }
    }
    
    private async Task ToastCallback(ToastResult toastResult)
    {
        if (!toastResult.Cancelled)
        {
            // Runs only when the toast result is not cancelled.
            var success = await SetupService.RestartThisService();
            if (!success)
            {
                var dialog = await DialogService.ShowInfoAsync(
                    Texts.WebServerPage_RestartFailed_Message,
                    Texts.WebServerPage_RestartFailed_Title,
                    null);
                await dialog.Result;
                return;
            }
            
            // Read through CurrentValue after the restart, so the URL reflects the current
            // options, which matters when the saved web server settings changed the address.
            var newAddress = WebserverOptions.CurrentValue.GetResolvedPublicUrl();
            await JSRuntime.InvokeVoidAsync("tryConnectAfterServerRestart", newAddress);
        }
    }
}
