/*
 * Drives one SSH terminal panel. It builds the panel's commands and context menu, then starts the
 * connection once a view is attached. Credentials come either from the arguments or from the vault
 * item API. The fields _ssh and _credentials are the shared state: most Can* predicates read the
 * session's connected flag and the credential values, so commands switch on only when these exist.
 * Host keys are checked against a stored fingerprint in MD5, SHA256 or SHA512 form, and dialogs
 * ask about unknown or mismatched keys, optionally saving the new key on the vault item. Closing
 * disposes the session and the terminal controls on the view's dispatcher.
 */
using System.Net.Http;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using DevExpress.Xpf.Bars;
using Microsoft.Extensions.Logging;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Clipboards;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.Telemetry;
using SyviDor.Remote.Client.Services.Tools;
using SyviDor.Remote.Client.Services.UserExperience;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.Themes.Controls;
using SyviDor.Remote.Client.ViewComponents;
using SyviDor.Remote.Client.Views.Vaults.Dialogs;
using SyviDor.Remote.Shared.Extensions;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.TerminalEmulation;
// ReSharper disable MethodHasAsyncOverload

namespace SyviDor.Remote.Client.Views.Vaults.Panels;

public partial class SshConnectionPanelViewModel : VaultItemConnectionPanelViewModel
{
    private readonly CommandFactory _commandFactory;
    private readonly IVaultItemApiService _vaultItemApiService;
    private readonly IActionLogApiService _actionLogApiService;
    private readonly IDialogService _dialogService;
    private readonly IToolsService _toolsService;
    private readonly IClipboardService _clipboardService;
    private readonly IApiClient _apiClient;
    private readonly Dispatcher _dispatcher;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly ILogger<SshConnectionPanelViewModel> _logger;
    private readonly ITelemetryService _telemetryService;
    private readonly IUserExperienceService _userExperienceService;
    private readonly ICredentialSourceApiService _credentialSourceApiService;
    /// <summary>
    /// Every name, host and credential lookup in this class falls back between VaultItem and the
    /// ad-hoc Host and Credentials values held here.
    /// </summary>
    private readonly Args _args;

    /// <summary>
    /// Active SSH session. The connected-state predicates treat null as not connected, and it is
    /// disposed when the panel closes.
    /// </summary>
    private Ssh? _ssh;
    /// <summary>
    /// Credentials in use. The null-conditional reads throughout mean a null value simply disables
    /// the username, password, TOTP and save commands.
    /// </summary>
    private VaultItemSshCredentials? _credentials;
    private string? _trustedFingerprint;
    /// <summary>
    /// Set only after the save dialog returns true, so the ad-hoc save command is offered at most
    /// until one successful save in this panel.
    /// </summary>
    private bool _alreadySavedAdHocConnection;

    public FileBrowserViewModel FileBrowserViewModel { get; }

    public SshConnectionPanelViewModel(
        CommandFactory commandFactory,
        IVaultItemApiService vaultItemApiService,
        IActiveConnectionsHubClient activeConnectionsHubClient,
        IActionLogApiService actionLogApiService,
        IDialogService dialogService,
        IToolsService toolsService,
        IClipboardService clipboardService,
        IApiClient apiClient,
        Dispatcher dispatcher,
        IViewModelFactory viewModelFactory,
        ILogger<SshConnectionPanelViewModel> logger,
        ITelemetryService telemetryService,
        IUserExperienceService userExperienceService,
        ICredentialSourceApiService credentialSourceApiService,
        ISessionLogApiService sessionLogApiService,
        Args args)
        : base(activeConnectionsHubClient,
            actionLogApiService,
            dialogService,
            sessionLogApiService,
            apiClient,
            commandFactory,
            viewModelFactory,
            logger)
    {
        _commandFactory = commandFactory;
        _vaultItemApiService = vaultItemApiService;
        _actionLogApiService = actionLogApiService;
        _dialogService = dialogService;
        _toolsService = toolsService;
        _clipboardService = clipboardService;
        _apiClient = apiClient;
        _dispatcher = dispatcher;
        _viewModelFactory = viewModelFactory;
        _logger = logger;
        _telemetryService = telemetryService;
        _userExperienceService = userExperienceService;
        _credentialSourceApiService = credentialSourceApiService;
        _args = args;

        // The commands are created first because the context menu built at the end of the
        // constructor binds to StartConnectionCommand, LogoutCommand and CloseCommand.
        StartConnectionCommand = commandFactory.Create(
            StartConnection,
            CanStartConnection).HandleExceptions();
        LogoutCommand = commandFactory.Create(
            Logout,
            CanLogout).HandleExceptions();
        CloseCommand = commandFactory.Create(
            Close).HandleExceptions();
        SaveAdHocConnectionCommand = commandFactory.Create(
            SaveAdHocConnection,
            CanSaveAdHocConnection).HandleExceptions();
        AutoTypeClipboardCommand = _commandFactory.Create(
            AutoTypeClipboard,
            CanAutoTypeClipboard).HandleExceptions();
        AutoTypeUsernameCommand = _commandFactory.Create(
            AutoTypeUsername,
            CanAutoTypeUsername).HandleExceptions();
        AutoTypePasswordCommand = _commandFactory.Create(
            AutoTypePassword,
            CanAutoTypePassword).HandleExceptions();
        AutoTypeTOTPCommand = _commandFactory.Create(
            AutoTypeTOTP,
            CanAutoTypeTOTP).HandleExceptions();
        CopyNameCommand = _commandFactory.Create(
            CopyName,
            CanCopyName).HandleExceptions();
        CopyHostCommand = _commandFactory.Create(
            CopyHost,
            CanCopyHost).HandleExceptions();
        CopyUsernameCommand = _commandFactory.Create(
            CopyUsername,
            CanCopyUsername).HandleExceptions();
        CopyPasswordCommand = _commandFactory.Create(
            CopyPassword,
            CanCopyPassword).HandleExceptions();
        PingVaultItemCommand = _commandFactory.Create(
            PingVaultItem,
            CanPingVaultItem).HandleExceptions();
        ZoomInCommand = _commandFactory.Create(
            ZoomIn,
            CanZoomIn);
        ZoomOutCommand = _commandFactory.Create(
            ZoomOut,
            CanZoomOut);

        // Ad-hoc panels use the host as their title. If there is neither a vault item name nor a
        // host, construction fails.
        DisplayName = _args.VaultItem?.Name ?? _args.Host ??
            throw new InvalidOperationException("Invalid arguments for SshConnectionPanelViewModel.");
        Image = ResourcesHelper.GetImage(Resource.SSH);
        ScreenshotProvider = new SshScreenshotProvider(this);

        // The file browser joins the panel groups without being activated, so the terminal stays
        // in front; its ribbon is hidden and only its toolbar shows.
        Groups.AddItemWithoutActivation(FileBrowserViewModel = _viewModelFactory.CreateFileBrowserViewModel());
        FileBrowserViewModel.IsRibbonVisible = false;
        FileBrowserViewModel.IsToolbarVisible = true;

        AdditionalContextMenuItems.ReplaceAllWith(SshAdditionalContextMenuItems());
    }

    /// <summary>
    /// Hides the base View with the SSH-specific type and throws when no view is attached.
    /// ViewNullable returns null instead, and the Can* predicates rely on that.
    /// </summary>
    public new SshConnectionPanelView View => ViewNullable ?? throw new InvalidOperationException("View is not attached");

    public new SshConnectionPanelView? ViewNullable => (SshConnectionPanelView?) base.View;

    public Command StartConnectionCommand { get; }

    /// <summary>
    /// Connecting needs the terminal control, so the command stays disabled until a view is
    /// attached.
    /// </summary>
    private bool CanStartConnection() => ViewNullable != null;

    public Command LogoutCommand { get; }

    private bool CanLogout() => _ssh?.IsConnected == true;

    private async Task Logout()
    {
        // Sends logout to the remote shell, then closes the panel without waiting for the server
        // to end the session.
        await View.TerminalControl.ScriptAsync(f =>
        {
            f.SendCommand("logout");
        });
        await TryCloseMe();
    }

    public Command CloseCommand { get; }

    private async Task Close() => await TryCloseMe();

    public Command SaveAdHocConnectionCommand { get; }

    private bool CanSaveAdHocConnection()
    {
        // Example: an ad-hoc panel with a username and a private key but no password qualifies. A
        // vault-item panel never does.
        return _args.VaultItem == null &&
               !_alreadySavedAdHocConnection &&
               (_credentials?.Username != null) &&
               ((_credentials?.Password != null) || (_credentials?.PrivateKey != null));
    }

    private async Task SaveAdHocConnection()
    {
        // The dialog receives the credentials currently in use, including the private key wrapped
        // by PrivateKeyContainer.From.
        var vm = _viewModelFactory.CreateSaveAdHocConnectionViewModel(
            type: VaultItemType.Ssh,
            host: _args.Host,
            port: _args.Port,
            username: _credentials?.Username,
            password: _credentials?.Password,
            privateKey: PrivateKeyContainer.From(_credentials));
        var res = await _dialogService.ShowDialog(vm);
        if (res == true)
        {
            _alreadySavedAdHocConnection = true;
        }
    }

    public Command AutoTypeClipboardCommand { get; }

    private bool CanAutoTypeClipboard()
    {
        return _ssh?.IsConnected == true;
    }

    private async Task AutoTypeClipboard()
    {
        var clipboardText = await _clipboardService.GetText();

        // The clipboard text is sent unchanged, then focus returns to the terminal so the user can
        // keep typing.
        await View.TerminalControl.ScriptAsync(f => f.Send(clipboardText));

        View.TerminalControl.Focus();
    }

    public Command AutoTypeUsernameCommand { get; }

    private bool CanAutoTypeUsername()
    {
        return _ssh?.IsConnected == true
            && !string.IsNullOrWhiteSpace(_credentials?.Username);
    }

    private async Task AutoTypeUsername()
    {
        await View.TerminalControl.ScriptAsync(f => f.Send(_credentials?.Username));

        View.TerminalControl.Focus();
    }

    public Command AutoTypePasswordCommand { get; }

    private bool CanAutoTypePassword()
    {
        // Typing the password needs a live session, a non-blank password and the current user's
        // AccessPasswords right. A missing user or rights object counts as having no right.
        return _ssh?.IsConnected == true &&
               !string.IsNullOrWhiteSpace(_credentials?.Password) &&
               _apiClient.CurrentUser?.Rights?.AccessPasswords == true;
    }

    private async Task AutoTypePassword()
    {
        // The action log entry is awaited before the password is typed, so if the log call throws,
        // nothing is typed.
        await _actionLogApiService.CreateActionLog(ActionLogHelper.AutoTypeSshPassword(_args.VaultItem));

        await View.TerminalControl.ScriptAsync(f => f.Send(_credentials?.Password));

        View.TerminalControl.Focus();
    }

    public Command AutoTypeTOTPCommand { get; }

    private bool CanAutoTypeTOTP()
    {
        // Enablement checks the cached Totp, but the code that gets typed is fetched fresh when
        // the command runs.
        return _ssh?.IsConnected == true
            && !string.IsNullOrWhiteSpace(_credentials?.Totp);
    }

    private async Task AutoTypeTOTP()
    {
        // Vault-item panels ask for TotpOnly credentials of the item. Otherwise the code comes
        // from the credential source named by CredentialSourceId and CredentialSourceExternalId,
        // which are taken as non-null here.
        var totp = GetVaultItem() != null
            ? ((VaultItemSshCredentials)await _vaultItemApiService.GetVaultItemCredentials(GetVaultItem()!.Id, new GetVaultItemCredentials { TotpOnly = true })).Totp
            : (await _credentialSourceApiService.GetCredential(_args.CredentialSourceId!,
                new GetCredential { CredentialSourceExternalId = _args.CredentialSourceExternalId!, TotpOnly = true })).Totp;

        // A blank code shows an error box, and nothing is typed.
        if (string.IsNullOrWhiteSpace(totp))
        {
            await _dialogService.ShowMessageBox(
                Texts.SshConnectionPanelView_Error_TOTPNotAvailable_Title,
                Texts.SshConnectionPanelView_Error_TOTPNotAvailable_Message,
                MessageBoxImage.Error);
            return;
        }

        // Type the code character by character
        await View.TerminalControl.ScriptAsync(async f =>
        {
            // Each character is sent on its own with a 50 ms pause, so a six-character code takes
            // about 300 ms to type.
            foreach (var c in totp)
            {
                f.Send(c.ToString());
                await Task.Delay(50);
            }
        });

        View.TerminalControl.Focus();
    }

    public Command ZoomInCommand { get; }

    private bool CanZoomIn()
    {
        return _ssh?.IsConnected == true && ViewNullable?.TerminalControl != null;
    }

    private async Task ZoomIn()
    {
        // Grows the font by one point, capped at SshHelper.MaxFontSize. For example, size 12
        // becomes 13, while a size already at the cap stays there. The new size is also persisted
        // as the last SSH font size.
        var fontSize = Math.Min(View.TerminalControl.Font.Size + 1, SshHelper.MaxFontSize);

        var font = new TerminalFont(View.TerminalControl.Font.FontFamily, fontSize);
        View.TerminalControl.TerminalFont = font;

        await _userExperienceService.SetLastSshFontSize(fontSize);
    }

    public Command ZoomOutCommand { get; }

    private bool CanZoomOut()
    {
        return _ssh?.IsConnected == true && ViewNullable?.TerminalControl != null;
    }

    private async Task ZoomOut()
    {
        // Shrinks the font by one point, floored at SshHelper.MinFontSize. The result is persisted
        // just as in ZoomIn, so later sessions can reuse it.
        var fontSize = Math.Max(View.TerminalControl.Font.Size - 1, SshHelper.MinFontSize);

        var font = new TerminalFont(View.TerminalControl.Font.FontFamily, fontSize);
        View.TerminalControl.TerminalFont = font;

        await _userExperienceService.SetLastSshFontSize(fontSize); 
    }

    public Command CopyNameCommand { get; }

    private bool CanCopyName()
    {
        return true;
    }

    private async Task CopyName()
    {
        // Copies the vault item name, or the host for ad-hoc panels.
        await _clipboardService.SetText(_args.VaultItem?.Name ?? _args.Host);
    }

    public Command CopyHostCommand { get; }

    private bool CanCopyHost()
    {
        return true;
    }

    private async Task CopyHost()
    {
        // Copies the vault item's host if there is one, otherwise the ad-hoc host.
        await _clipboardService.SetText(_args.VaultItem?.Host ?? _args.Host);
    }

    public Command CopyUsernameCommand { get; }

    private bool CanCopyUsername()
    {
        return !string.IsNullOrWhiteSpace(_credentials?.Username);
    }

    private async Task CopyUsername()
    {
        await _clipboardService.SetText(_credentials?.Username);
    }

    public Command CopyPasswordCommand { get; }

    private bool CanCopyPassword()
    {
        return !string.IsNullOrWhiteSpace(_credentials?.Password) &&
               _apiClient.CurrentUser?.Rights?.AccessPasswords == true;
    }

    private async Task CopyPassword()
    {
        // The copy is logged before the password reaches the clipboard, so a failed log call
        // leaves the clipboard untouched.
        await _actionLogApiService.CreateActionLog(ActionLogHelper.CopySshPassword(_args.VaultItem));

        await _clipboardService.SetText(_credentials?.Password);
    }

    public Command PingVaultItemCommand { get; }

    private bool CanPingVaultItem()
    {
        // Pings the vault item's host, or the ad-hoc host. A blank host disables the command.
        return !string.IsNullOrWhiteSpace(_args.VaultItem?.Host ?? _args.Host);
    }

    private async Task PingVaultItem()
    {
        await _toolsService.Ping(_args.VaultItem?.Host ?? _args.Host);
    }

    protected override async Task OnCloseAsync()
    {
        // Base close logic runs first. The session, terminal control and Windows Forms host are
        // then disposed on the view's own dispatcher, because these controls belong to its UI
        // thread. With no view attached, the disposal is skipped, and the status is set to Error
        // in either case.
        await base.OnCloseAsync();

        ViewNullable?.Dispatcher.Invoke(() =>
        {
            _ssh?.Dispose();
            ViewNullable?.TerminalControl.Dispose();
            ViewNullable?.WindowsFormsHost?.Dispose();
        });

        await UpdateStatus( PanelStatusType.Error);
    }

    protected override async Task OnViewAttached()
    {
        await base.OnViewAttached();

        // The disconnect handler is attached before the first connection is started through
        // StartConnectionCommand.
        View.TerminalControl.Disconnected += TerminalControl_Disconnected;

        await ExecuteOnInitialized(() => StartConnectionCommand.ExecuteAsync());
    }

    /// <summary>
    /// Reconnect reuses StartConnectionCommand, so the disconnect handler ignores disconnects
    /// raised while it runs.
    /// </summary>
    private IEnumerable<BarItem> SshAdditionalContextMenuItems()
    {
        // Verbinden
        yield return new BarButtonItem
        {
            Content = Texts.SshConnectionPanelView_Reconnect, 
            Command = StartConnectionCommand, 
            Glyph = ResourcesHelper.GetImage(Resource.Refresh)
        };

        // Abmelden
        yield return new BarButtonItem
        {
            Content = Texts.SshConnectionPanelView_Logout, 
            Command = LogoutCommand, 
            Glyph = ResourcesHelper.GetImage(Resource.Logout)
        };

        // Schließen
        yield return new BarButtonItem
        {
            Content = Texts.SshConnectionPanelView_Close,
            Command = CloseCommand,
            Glyph = ResourcesHelper.GetImage(Resource.Close)
        };
    }

    private async void TerminalControl_Disconnected(object? sender, EventArgs e)
    {
        // A disconnect raised while StartConnectionCommand is still running is ignored. Any other
        // disconnect closes the panel on the dispatcher thread.
        if (!StartConnectionCommand.IsExecuting)
        {
            await _dispatcher.Invoke(async () => await TryCloseMe());
        }
    }

    private async Task AutoSwitchToRoot()
    {
        // Ad-hoc connections use SshHelper.Defaults.AutoSwitchToRoot. Switching happens only when
        // a password exists, because that password is typed at the sudo prompt.
        var autoSwitchToRoot = _args.VaultItem?.AutoSwitchToRoot ?? SshHelper.Defaults.AutoSwitchToRoot;
        var hasPassword = !string.IsNullOrWhiteSpace(_credentials?.Password);
        if (autoSwitchToRoot && hasPassword)
        {
            // Waits 500 ms before scripting, then sends sudo su, waits 200 ms and sends the
            // password as the next line.
            await Task.Delay(500);
            await View.TerminalControl.ScriptAsync(f =>
            {
                f.SendCommand("sudo su");
                f.WaitFor(ScriptEvent.Delay(200));
                f.SendCommand(_credentials?.Password);
            });
        }
    }

    public override VaultItem? GetVaultItem()
    {
        return _args.VaultItem;
    }

    protected override CreateActionLog GetConnectedActionLog()
    {
        // Both connect and disconnect entries carry the ad-hoc host as well as the vault item, so
        // either kind of panel can be logged.
        return ActionLogHelper.SshConnected(_args.Host, _args.VaultItem);
    }

    protected override CreateActionLog GetDisconnectedActionLog()
    {
        return ActionLogHelper.SshDisconnected(_args.Host, _args.VaultItem);
    }

    private async Task<VaultItemSshCredentials> GetSshCredentials()
    {
        // Credentials passed in the arguments take precedence. Otherwise a vault item is required
        // and its full credentials are fetched with no options; with neither present,
        // ArgumentNullException is thrown.
        if (_args.Credentials != null)
        {
            return _args.Credentials;
        }

        ArgumentNullException.ThrowIfNull(_args.VaultItem);
        return (VaultItemSshCredentials)await _vaultItemApiService.GetVaultItemCredentials(_args.VaultItem.Id, null);
    }

    internal static bool CompareFingerprint(string fingerprint, SshFingerprint sessionFingerprint)
    {
        // The stored fingerprint may be in MD5, SHA256 or SHA512 form. It matches when it equals
        // any of these renderings of the session fingerprint, ignoring case.
        return string.Equals(fingerprint, sessionFingerprint.ToString(SignatureHashAlgorithm.MD5, true), StringComparison.OrdinalIgnoreCase) ||
               string.Equals(fingerprint, sessionFingerprint.ToString(SignatureHashAlgorithm.SHA256, true), StringComparison.OrdinalIgnoreCase) ||
               string.Equals(fingerprint, sessionFingerprint.ToString(SignatureHashAlgorithm.SHA512, true), StringComparison.OrdinalIgnoreCase);
    }

    private async Task<bool> ConfirmWrongFingerprint(string expectedFingerprint, string sshFingerprint)
    {
        // Stored SSH vault items get three choices. Result 2 refuses the connection, result 1
        // connects and saves the presented fingerprint as the item's new fingerprint, and any
        // other result connects without saving.
        if (GetVaultItem() is VaultItemSsh vaultItem)
        {
            var result = await _dialogService.ShowMessageBox(
                Texts.SshConnectionPanelView_SecurityRisk_WrongFingerprint_Title,
                Texts.SshConnectionPanelView_SecurityRisk_WrongFingerprint_Message.Format(expectedFingerprint, sshFingerprint),
                MessageBoxImage.Warning,
                Texts.SshConnectionPanelView_Button_ConnectOnly,
                Texts.SshConnectionPanelView_Button_ConnectAndSave,
                Texts.SshConnectionPanelView_Button_Cancel);
            if (result == 2)
            {
                return false;
            }

            if (result == 1)
            {
                await _vaultItemApiService.UpdateVaultItem(vaultItem.Id, new UpdateVaultItem
                {
                    NewFingerprint = new StringUpdateValue
                    {
                        HasValue = true,
                        Value = sshFingerprint
                    }
                });
            }

            return true;
        }

        // Ad-hoc connections have no item to save to, so only two choices appear. Result 1 refuses
        // and anything else connects.
        var adHocResult = await _dialogService.ShowMessageBox(
            Texts.SshConnectionPanelView_SecurityRisk_WrongFingerprint_Title,
            Texts.SshConnectionPanelView_SecurityRisk_WrongFingerprint_AdHoc_Message.Format(expectedFingerprint, sshFingerprint),
            MessageBoxImage.Warning,
            Texts.SshConnectionPanelView_Button_Connect,
            Texts.SshConnectionPanelView_Button_Cancel);
        return adHocResult != 1;
    }

    private async Task<bool> ConfirmUnknownFingerprint(string fingerprint)
    {
        // Uses the same three-way choice as a mismatched fingerprint, but as a question showing
        // only the presented fingerprint. Result 1 stores it on the item.
        if (GetVaultItem() is VaultItemSsh vaultItem)
        {
            var result = await _dialogService.ShowMessageBox(
                Texts.SshConnectionPanelView_SecurityWarning_UnknownFingerprint,
                Texts.SshConnectionPanelView_SecurityWarning_UnknownFingerprint_Message.Format(fingerprint),
                MessageBoxImage.Question,
                Texts.SshConnectionPanelView_Button_ConnectOnly,
                Texts.SshConnectionPanelView_Button_ConnectAndSave,
                Texts.SshConnectionPanelView_Button_Cancel);
            if (result == 2)
            {
                return false;
            }

            if (result == 1)
            {
                await _vaultItemApiService.UpdateVaultItem(vaultItem.Id, new UpdateVaultItem
                {
                    NewFingerprint = new StringUpdateValue
                    {
                        HasValue = true,
                        Value = fingerprint
                    }
                });
            }

            return true;
        }

        // For ad-hoc connections, result 1 refuses and any other result connects without storing
        // anything.
        var adHocResult = await _dialogService.ShowMessageBox(
            Texts.SshConnectionPanelView_SecurityWarning_UnknownFingerprint,
            Texts.SshConnectionPanelView_SecurityWarning_UnknownFingerprint_AdHoc_Message.Format(fingerprint),
            MessageBoxImage.Question,
            Texts.SshConnectionPanelView_Button_Connect,
            Texts.SshConnectionPanelView_Button_Cancel);
        return adHocResult != 1;
    }

    public record Args(VaultItemSsh? VaultItem, string? Host, int? Port, VaultItemSshCredentials? Credentials, string? CredentialSourceId, string? CredentialSourceExternalId)
    {
        public void Validate()
        {
            // There are two valid shapes: a vault item alone, whose credentials are then fetched
            // from the API, or a host with explicit credentials and no vault item. Port and the
            // credential source ids are not checked.
            if (VaultItem != null && Host == null && Credentials == null)
                return;

            if (VaultItem == null && Host != null && Credentials != null)
                return;

            throw new InvalidOperationException("Invalid arguments for SshConnectionPanelViewModel.");
        }
    }
}
