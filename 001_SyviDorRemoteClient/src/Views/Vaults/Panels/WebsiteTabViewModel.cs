/*
 * One browser tab of a website panel. When its view attaches, the panel's WebView2 profile is
 * applied and the tab either opens its URL or, for a tab the page asked for, becomes the new
 * window of that request. Links that open a new window become new tabs of the same panel. After
 * each page load the tab fills the login form from the panel's credentials (auto login), and
 * submits it when the item asks for that.
 */
using System.Text.Json;
using Microsoft.Extensions.Logging;
using Microsoft.Web.WebView2.Core;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.ViewModels;
using System.Windows;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;

public class WebsiteTabViewModel : Screen
{
    private readonly IDialogService _dialogService;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly ILogger<WebsiteTabViewModel> _logger;
    private readonly Args _args;

    public WebsiteTabViewModel(IDialogService dialogService, IViewModelFactory viewModelFactory, CommandFactory commandFactory, ILogger<WebsiteTabViewModel> logger, Args args)
    {
        _dialogService = dialogService;
        _viewModelFactory = viewModelFactory;
        _logger = logger;
        _args = args;
        Url = args.Url;
        DisplayName = args.Url;
        NavigateBackCommand = commandFactory.Create(() => WebView!.GoBack(), () => WebView?.CanGoBack == true);
        NavigateForwardCommand = commandFactory.Create(() => WebView!.GoForward(), () => WebView?.CanGoForward == true);
        NavigateCommand = commandFactory.Create(Navigate, () => WebView?.CoreWebView2 != null);
        ShowDownloadsCommand = commandFactory.Create(() => WebView!.CoreWebView2.OpenDefaultDownloadDialog(), () => WebView?.CoreWebView2 != null);
        EnterCredentialsCommand = commandFactory.Create(() => EnterCredentials(true), () => WebView?.CoreWebView2 != null && Panel?.CredentialHelper.HasUsername == true).HandleExceptions();
    }

    public string Url
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public WebsiteTabView? ViewNullable => (WebsiteTabView?)View;

    private Microsoft.Web.WebView2.WinForms.WebView2? WebView => ViewNullable?.WebView;

    private WebsiteConnectionPanelViewModel? Panel => GetParent<WebsiteConnectionPanelViewModel>();

    public Command NavigateBackCommand { get; }
    public Command NavigateForwardCommand { get; }
    public Command NavigateCommand { get; }
    public Command ShowDownloadsCommand { get; }
    public Command EnterCredentialsCommand { get; }

    private void Navigate()
    {
        var url = Url.Contains("://") ? Url : "https://" + Url;
        WebView!.CoreWebView2.Navigate(url);
    }

    protected override async Task OnViewAttached()
    {
        var webView = WebView!;
        if (Panel?.WebViewProfile is not { } profile)
            return;
        await profile.ApplyTo(webView);
        var core = webView.CoreWebView2;
        core.SourceChanged += (_, _) => Url = core.Source;
        core.DocumentTitleChanged += (_, _) => DisplayName = string.IsNullOrWhiteSpace(core.DocumentTitle) ? core.Source : core.DocumentTitle;
        core.ServerCertificateErrorDetected += (_, e) =>
        {
            if (Panel?.GetVaultItem()?.IgnoreCertificateErrors ?? WebsiteHelper.Defaults.IgnoreCertificateErrors)
                e.Action = CoreWebView2ServerCertificateErrorAction.AlwaysAllow;
        };
        core.NewWindowRequested += async (_, e) =>
        {
            if (Panel is not { } panel)
                return;
            e.Handled = true;
            await panel.Tabs.AddItemAndActivate(_viewModelFactory.CreateWebsiteTabViewModel(e.Uri, e.GetDeferral(), e, _args.CredentialSourceId, _args.CredentialSourceExternalId));
        };
        core.NavigationCompleted += async (_, e) =>
        {
            if (e.IsSuccess && (Panel?.GetVaultItem()?.AutoLogin ?? WebsiteHelper.Defaults.AutoLogin))
                await EnterCredentials(false);
        };

        if (_args.EventArgs is { } request)
        {
            request.NewWindow = core;
            _args.Deferral?.Complete();
        }
        else
        {
            Navigate();
        }
    }

    /// <summary>
    /// Fills username, password and one-time code into the fields the page shows. Automatic runs
    /// enter each value once per tab, so a login that failed is not repeated.
    /// </summary>
    private async Task EnterCredentials(bool manual)
    {
        if (Panel?.CredentialHelper is not { } helper || WebView?.CoreWebView2 is not { } core)
            return;
        var fields = JsonSerializer.Deserialize<int[]>(await core.ExecuteScriptAsync(FindFieldsScript)) ?? [0, 0, 0];
        string? username = null, password = null, totp = null;
        if (fields[0] > 0 && helper.HasUsername && (manual || !helper.HasEnteredUsername))
        {
            username = await helper.GetUsername();
            helper.HasEnteredUsername = true;
        }
        if (fields[1] > 0 && helper.HasPassword && (manual || !helper.HasEnteredPassword))
        {
            password = await helper.GetPassword();
            helper.HasEnteredPassword = true;
        }
        if (fields[2] > 0 && helper.HasTOTP && (manual || !helper.HasEnteredTOTP))
        {
            try
            {
                totp = await helper.GetTOTP();
                helper.HasEnteredTOTP = true;
            }
            catch (Exception e)
            {
                _logger.LogWarning(e, "Could not get the one-time code");
                await _dialogService.ShowMessageBox(Texts.WebsiteTabView_TOTPError_Title, Texts.WebsiteTabView_TOTPError_Message, MessageBoxImage.Warning);
            }
        }
        if (username is null && password is null && totp is null)
            return;
        var submit = Panel?.GetVaultItem()?.AutoSubmitLogin ?? WebsiteHelper.Defaults.AutoSubmitLogin;
        await core.ExecuteScriptAsync($"({FillFieldsScript})({JsonSerializer.Serialize(username)},{JsonSerializer.Serialize(password)},{JsonSerializer.Serialize(totp)},{(submit ? "true" : "false")})");
    }

    private const string Fields = """
        const visible = e => e.offsetParent !== null && !e.disabled && !e.readOnly;
        const inputs = [...document.querySelectorAll('input')].filter(visible);
        const otp = inputs.filter(e => e.autocomplete === 'one-time-code');
        const pw = inputs.filter(e => e.type === 'password' && !otp.includes(e));
        const user = inputs.filter(e => ['text', 'email'].includes(e.type) && !otp.includes(e) && (e.autocomplete === 'username' || /user|mail|login|name/i.test(e.name + e.id)));
        """;

    private const string FindFieldsScript = "(() => {" + Fields + " return [user.length, pw.length, otp.length]; })()";

    private const string FillFieldsScript = "(u, p, t, submit) => {" + Fields + """
        const set = (e, v) => { if (e && v !== null) { e.focus(); e.value = v; e.dispatchEvent(new Event('input', { bubbles: true })); e.dispatchEvent(new Event('change', { bubbles: true })); } };
        set(user[0], u); set(pw[0], p); set(otp[0], t);
        const form = (pw[0] || otp[0] || user[0])?.form;
        if (submit && form) { form.requestSubmit ? form.requestSubmit() : form.submit(); }
        }
        """;

    protected override Task OnCloseAsync()
    {
        WebView?.Dispose();
        return Task.CompletedTask;
    }

    public record Args(string Url, CoreWebView2Deferral? Deferral, CoreWebView2NewWindowRequestedEventArgs? EventArgs, string? CredentialSourceId, string? CredentialSourceExternalId);
}
