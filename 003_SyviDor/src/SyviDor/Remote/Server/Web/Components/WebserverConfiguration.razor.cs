/*
 * Backs a Blazor settings form for the web host. On initialization it copies the current web
 * server options into editable properties. SaveChanges later validates those properties, builds a
 * new options record from them and passes it to the setup service. The properties are the only
 * state the two steps share. SaveChanges returns false when validation stops the save, and true
 * after the update is awaited.
 */
using System.Runtime.Versioning;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Server.Web.Dialogs;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Options;
using Microsoft.FluentUI.AspNetCore.Components;

namespace SyviDor.Remote.Server.Web.Components;

public partial class WebserverConfiguration : ComponentBase
{
    [Inject]
    private ISetupService SetupService { get; set; }

    [Inject]
    private IOptionsMonitor<WebserverOptions> WebserverOptions { get; set; }

    [Inject]
    private IDialogService DialogService { get; set; }

    /// <summary>
    /// HTTP.sys hosting needs Windows. This is checked once per component instance.
    /// </summary>
    public bool HttpSysAvailable { get; } = OperatingSystem.IsWindows();

    public HostServer Server { get; set; }

    public int KestrelPort { get; set; }
    public bool KestrelUseHttps { get; set; }
    public string? KestrelCertificatePath { get; set; }
    public string? KestrelCertificatePassword { get; set; }

    public int HttpSysPort { get; set; }
    public bool HttpSysUseHttps { get; set; }
    public string? HttpSysPath { get; set; }

    public string? PublicUrl { get; set; }

    protected override void OnInitialized()
    {
        // A stored HttpSys choice falls back to Kestrel when not on Windows, so the form never
        // starts with an unavailable server selected.
        Server = (WebserverOptions.CurrentValue.Server == HostServer.HttpSys && !HttpSysAvailable ? HostServer.Kestrel : WebserverOptions.CurrentValue.Server);

        KestrelPort = WebserverOptions.CurrentValue.Kestrel.Port;
        KestrelUseHttps = WebserverOptions.CurrentValue.Kestrel.UseHttps;
        KestrelCertificatePath = WebserverOptions.CurrentValue.Kestrel.CertificatePath;
        KestrelCertificatePassword = WebserverOptions.CurrentValue.Kestrel.DecryptedCertificatePassword;

        HttpSysPort = WebserverOptions.CurrentValue.HttpSys.Port;
        HttpSysUseHttps = WebserverOptions.CurrentValue.HttpSys.UseHttps;
        HttpSysPath = WebserverOptions.CurrentValue.HttpSys.Path;

        PublicUrl = WebserverOptions.CurrentValue.PublicUrl;
    }

    private async Task OnServerInfoClick()
    {
        await DialogService.ShowPanelAsync<WebserverInfoDialog>(new DialogParameters
        {
            Width = "500px"
        });
    }

    public async Task<bool> SaveChanges()
    {
        // Kestrel over HTTPS needs both a certificate path and a password, and whitespace-only
        // values count as missing. The dialog is awaited until it closes, and nothing is saved.
        if (Server == HostServer.Kestrel && KestrelUseHttps && (string.IsNullOrWhiteSpace(KestrelCertificatePath) || string.IsNullOrWhiteSpace(KestrelCertificatePassword)))
        {
            var dialogReference = await DialogService.ShowInfoAsync(Texts.WebserverConfiguration_SaveChanges_NoCertificate_Message, Texts.WebserverConfiguration_SaveChanges_NoCertificate_Title);
            await dialogReference.Result;
            return false;
        }

        // The with-expressions work on copies, so options not edited here keep their stored
        // values. The nested records are replaced on the copy, which leaves CurrentValue
        // unchanged.
        var options = WebserverOptions.CurrentValue with
        {
            Server = Server,
        };

        options.Kestrel = options.Kestrel with
        {
            Port = KestrelPort,
            UseHttps = KestrelUseHttps,
            CertificatePath = KestrelCertificatePath ?? string.Empty,
            DecryptedCertificatePassword = KestrelCertificatePassword ?? string.Empty
        };

        options.HttpSys = options.HttpSys with
        {
            Port = HttpSysPort,
            UseHttps = HttpSysUseHttps,
            Path = HttpSysPath ?? string.Empty
        };

        options.PublicUrl = PublicUrl;

        await SetupService.UpdateWebserverOptions(options);

        return true;
    }
}
