/*
 * Runs a sign-in in an embedded browser. Once the view is attached, it applies a web view profile,
 * watches navigations and opens the authorize address. The first navigation that starts with the
 * return address is cancelled and recorded, and the dialog closes with a true result. On close,
 * the web view and the profile are disposed.
 */
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Services.WebView;
using System;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;

namespace SyviDor.Remote.Client.Views.OAuth;

public class OAuthViewModel : Screen
{
    private readonly IWebViewProfileService _webViewProfileService;
    private readonly Args _args;
    private IWebViewProfile? _webViewProfile;

    public OAuthViewModel(IWebViewProfileService webViewProfileService, Args args)
    {
        _webViewProfileService = webViewProfileService;
        _args = args;

        DisplayName = _args.Action;
    }

    /// <summary>
    /// Throws until the view is attached, so it may be used only from OnViewAttached onward.
    /// </summary>
    public new OAuthView View => ((OAuthView?)base.View) ?? throw new InvalidOperationException("View is not attached");

    public string? RedirectedUrl { get; private set; }

    protected override async Task OnViewAttached()
    {
        _webViewProfile = await _webViewProfileService.GetProfile(new ProfileInfo("OAuth"));
        await _webViewProfile.ApplyTo(View.WebView);

        // Subscribing before Source is set means even an immediate redirect on the first load is
        // seen.
        View.WebView.NavigationStarting += WebView_OnNavigationStarting;

        View.WebView.Source = new Uri(_args.AuthorizeUrl);
    }

    protected override async Task OnCloseAsync()
    {
        await Task.CompletedTask;
        // The web view is disposed before the profile that was applied to it.
        View.WebView.Dispose();

        _webViewProfile?.Dispose();
    }

    private async void WebView_OnNavigationStarting(object? _, CoreWebView2NavigationStartingEventArgs e)
    {
        // The match is a case-insensitive prefix test, so the return address followed by a query
        // such as "?code=…" still matches.
        if (e.Uri.StartsWith(_args.RedirectUrl, StringComparison.InvariantCultureIgnoreCase))
        {
            // Cancelling stops the web view from loading the return address; the full address,
            // query included, is stored before closing so the caller can read it.
            e.Cancel = true;
            RedirectedUrl = e.Uri;

            await TryCloseMe(true);
        }
    }

    #region Args

    public record Args(string Action, string AuthorizeUrl, string RedirectUrl);

    #endregion
}
