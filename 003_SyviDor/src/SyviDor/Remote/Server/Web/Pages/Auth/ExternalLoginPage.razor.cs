using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.FluentUI.AspNetCore.Components;
using Microsoft.JSInterop;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Web.Layout;
using ProblemDetails = Microsoft.AspNetCore.Mvc.ProblemDetails;

namespace SyviDor.Remote.Server.Web.Pages.Auth;

[AllowAnonymous]
[Route("/auth/callback")]
[Layout(typeof(SimpleLayout))]
public class ExternalLoginPage : ComponentBase
{
    [Parameter]
    [SupplyParameterFromQuery]
    public string? Client { get; set; }
    [Inject]
    private NavigationManager NavigationManager { get; set; }
    [Inject]
    private IDialogService DialogService { get; set; }
    [Inject]
    private IJSRuntime JSRuntime { get; set; }

    /// <summary>
    /// JS interop is not available during prerender, so the script call waits for the first render.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            // Client is matched ignoring case. A missing or unknown value, or any other client
            // type, makes no call and leaves the processing message in place.
            if (Enum.TryParse<ClientType>(Client, true, out ClientType client) && client == ClientType.Web)
            {
                ProblemDetails? error = await JSRuntime.InvokeAsync<ProblemDetails?>(
                    "tryFinishExternalLogin"
                );

                // This page navigates only on failure: it waits for the dialog to close, then goes
                // to the base path. On success no navigation happens here.
                if (error is not null)
                {
                    IDialogReference dialog = await DialogService.ShowErrorAsync(
                        error.Detail ?? string.Empty, 
                        Texts.ExternalLoginPage_Failed_Title
                    );

                    await dialog.Result;
                    
                    NavigationManager.NavigateTo("");
                }
            }
        }
    }

    /// <summary>
    /// Static card with the processing text, shown while the callback completes.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<FluentGrid>(0);
        builder.AddComponentParameter(1, "Justify", JustifyContent.Center);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(gridBuilder =>
        {
            gridBuilder.OpenComponent<FluentGridItem>(3);
            gridBuilder.AddComponentParameter(4, "xs", (int?)12);
            gridBuilder.AddComponentParameter(5, "sm", (int?)6);
            gridBuilder.AddComponentParameter(6, "md", (int?)4);
            gridBuilder.AddAttribute(7, "ChildContent", (RenderFragment)(itemBuilder =>
            {
                itemBuilder.OpenComponent<FluentCard>(8);
                itemBuilder.AddAttribute(9, "ChildContent", (RenderFragment)(cardBuilder =>
                {
                    cardBuilder.AddContent(10, Texts.ExternalLoginPage_Processing_Message);
                }));
                itemBuilder.CloseComponent();
            }));
            gridBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
