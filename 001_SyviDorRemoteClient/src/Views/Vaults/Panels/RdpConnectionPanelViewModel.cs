/*
 * Drives one remote desktop tab. The constructor pairs every toolbar and context-menu command with
 * a handler and a guard. Once the view is attached, it subscribes to the RDP control's events and
 * starts connecting. Most guards require the panel status to be Connected, and every handler acts
 * on the view's RdpControl, so commands depend on an attached view. Disconnects follow one of
 * three paths: retrying after a server reboot, closing the panel, or showing an error. Fullscreen
 * is run by a separate view model that this class creates, tracks and closes. Password copy and
 * auto-type write an action log before the secret is used.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Forms;
using DevExpress.Xpf.Bars;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Clipboards;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.Inputs;
using SyviDor.Remote.Client.Services.Telemetry;
using SyviDor.Remote.Client.Services.Tools;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.Views.Fullscreen;
using SyviDor.Remote.Client.Views.Vaults.Dialogs;
using SyviDor.Remote.Shared.Extensions;
using SyviDor.Remote.Shared.Helpers;
using RoyalApps.Community.Rdp.WinForms.Controls;
using Windows.Win32.UI.Input.KeyboardAndMouse;
using RdpOptions = SyviDor.Remote.Client.Options.RdpOptions;
using Localization = SyviDor.Remote.Client.Resources.Localization;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;

public partial class RdpConnectionPanelViewModel : VaultItemConnectionPanelViewModel
{
    private readonly CommandFactory _commandFactory;
    private readonly IVaultItemApiService _vaultItemApiService;
    private readonly IDialogService _dialogService;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IInputSimulator _inputSimulator;
    private readonly IClipboardService _clipboardService;
    private readonly IToolsService _toolsService;
    private readonly IApiClient _apiClient;
    private readonly IActionLogApiService _actionLogApiService;
    private readonly ILogger<RdpConnectionPanelViewModel> _logger;
    private readonly ICredentialSourceApiService _credentialSourceApiService;
    private readonly ITelemetryService _telemetryService;
    private readonly IOptionsMonitor<RdpOptions> _rdpOptions;
    private readonly Args _args;

    /// <summary>
    /// Credentials entered in the missing-credentials dialog, cached so later
    /// GetVaultItemCredentials calls return them instead of showing the dialog again.
    /// </summary>
    private VaultItemRdpCredentials? _missingCredentials;
    /// <summary>
    /// Set only when the save dialog returns true, which disables the save command for the rest of
    /// this panel's life.
    /// </summary>
    private bool _alreadySavedAdHocConnection;
    /// <summary>
    /// Set on the first fullscreen entry; later entries reconnect the client instead of only
    /// resizing it.
    /// </summary>
    private bool _wasInFullscreenAlready;
    /// <summary>
    /// Non-null while a fullscreen window is open. The Closed handler clears it, which lets the
    /// next Fullscreen call create a new window.
    /// </summary>
    private FullscreenViewModel? _fullscreenViewModel;
    /// <summary>
    /// True while the reboot reconnect loop runs. It disables StartConnectionCommand and makes
    /// further disconnect events return early, so a failed retry cannot start a second loop.
    /// </summary>
    private bool _isReconnectingAfterRestart;

    public RdpConnectionPanelViewModel(
        CommandFactory commandFactory,
        IVaultItemApiService vaultItemApiService,
        IDialogService dialogService,
        IViewModelFactory viewModelFactory,
        IInputSimulator inputSimulator,
        IClipboardService clipboardService,
        IToolsService toolsService,
        IApiClient apiClient,
        IActiveConnectionsHubClient activeConnectionsHubClient,
        IActionLogApiService actionLogApiService,
        ILogger<RdpConnectionPanelViewModel> logger,
        ICredentialSourceApiService credentialSourceApiService,
        ITelemetryService telemetryService,
        IOptionsMonitor<RdpOptions> rdpOptions,
        ISessionLogApiService sessionLogApiService,
        Args args)
        : base(activeConnectionsHubClient, actionLogApiService, dialogService, sessionLogApiService, apiClient, commandFactory, viewModelFactory, logger)
    {
        _commandFactory = commandFactory;
        _vaultItemApiService = vaultItemApiService;
        _dialogService = dialogService;
        _viewModelFactory = viewModelFactory;
        _inputSimulator = inputSimulator;
        _clipboardService = clipboardService;
        _toolsService = toolsService;
        _apiClient = apiClient;
        _actionLogApiService = actionLogApiService;
        _logger = logger;
        _credentialSourceApiService = credentialSourceApiService;
        _telemetryService = telemetryService;
        _rdpOptions = rdpOptions;
        _args = args;

        // All commands except the two zoom commands are wrapped with HandleExceptions.
        this.StartConnectionCommand = _commandFactory.Create(this.StartConnection, CanStartConnection).HandleExceptions();
        this.CloseCommand = _commandFactory.Create(this.Close).HandleExceptions();
        this.LogoutCommand = _commandFactory.Create(this.Logout, this.CanLogout).HandleExceptions();
        this.SaveAdHocConnectionCommand = _commandFactory.Create(this.SaveAdHocConnection, this.CanSaveAdHocConnection).HandleExceptions();
        this.FullscreenCommand = _commandFactory.Create(this.Fullscreen, this.CanFullscreen).HandleExceptions();
        this.ResolutionAutomaticCommand = _commandFactory.Create(this.ResolutionAutomatic, this.CanResolutionAutomatic).HandleExceptions();
        this.ResolutionScrollbarsCommand = _commandFactory.Create(this.ResolutionScrollbars, this.CanResolutionScrollbars).HandleExceptions();
        this.ResolutionStretchCommand = _commandFactory.Create(this.ResolutionStretch, this.CanResolutionStretch).HandleExceptions();
        this.ToggleKeyboardShortcutRedirectionCommand = _commandFactory.Create(this.ToggleKeyboardShortcutRedirection, this.CanToggleKeyboardShortcutRedirection).HandleExceptions();
        this.SendCtrlAltDelCommand = _commandFactory.Create(this.SendCtrlAltDel, this.CanSendCtrlAltDel).HandleExceptions();
        this.SendStartmenuCommand = _commandFactory.Create(this.SendStartmenu, this.CanSendStartmenu).HandleExceptions();
        this.SendAltTabCommand = _commandFactory.Create(this.SendAltTab, this.CanSendAltTab).HandleExceptions();
        this.AutoTypeClipboardCommand = _commandFactory.Create(this.AutoTypeClipboard, this.CanAutoTypeClipboard).HandleExceptions();
        this.AutoTypeDomainCommand = _commandFactory.Create(this.AutoTypeDomain, this.CanAutoTypeDomain).HandleExceptions();
        this.AutoTypeUsernameCommand = _commandFactory.Create(this.AutoTypeUsername, this.CanAutoTypeUsername).HandleExceptions();
        this.AutoTypePasswordCommand = _commandFactory.Create(this.AutoTypePassword, this.CanAutoTypePassword).HandleExceptions();
        this.CopyNameCommand = _commandFactory.Create(this.CopyName, this.CanCopyName).HandleExceptions();
        this.CopyHostCommand = _commandFactory.Create(this.CopyHost, this.CanCopyHost).HandleExceptions();
        this.CopyDomainCommand = _commandFactory.Create(this.CopyDomain, this.CanCopyDomain).HandleExceptions();
        this.CopyUsernameCommand = _commandFactory.Create(this.CopyUsername, this.CanCopyUsername).HandleExceptions();
        this.CopyPasswordCommand = _commandFactory.Create(this.CopyPassword, this.CanCopyPassword).HandleExceptions();
        this.PingVaultItemCommand = _commandFactory.Create(this.PingVaultItem, this.CanPingVaultItem).HandleExceptions();
        this.ZoomInCommand = _commandFactory.Create(this.ZoomIn, this.CanZoomIn);
        this.ZoomOutCommand = _commandFactory.Create(this.ZoomOut, this.CanZoomOut);

        // A vault item's name wins over the ad-hoc host. With neither, construction throws the
        // same message that Args.Validate uses.
        this.DisplayName = _args.VaultItem?.Name ?? _args.Host ?? throw new InvalidOperationException("Invalid arguments for RdpConnectionPanelViewModel.");
        this.Image = ResourcesHelper.GetImage(Resource.RemoteDesktop);

        this.ScreenshotProvider = new RdpScreenshotProvider(this);

        // The Reconnect, Logout and Close menu items reuse this instance's commands, so their
        // enabled state follows the same guards as the toolbar.
        this.AdditionalContextMenuItems.ReplaceAllWith(this.RdpAdditionalContextMenuItems());
    }

    /// <summary>
    /// View throws when nothing is attached. Guards read ViewNullable instead, so they return false
    /// rather than throwing before attachment.
    /// </summary>
    public RdpConnectionPanelView View => ViewNullable ?? throw new InvalidOperationException("View is not attached");
    public RdpConnectionPanelView? ViewNullable => (RdpConnectionPanelView?)base.View;
    public RdpResizeBehavior ResizeBehavior { get => GetValue<RdpResizeBehavior>(); set => SetValue(value); }
    public bool KeyboardShortcutRedirection { get => GetValue<bool>(); set => SetValue(value); }
    public bool IsFullscreen { get => GetValue<bool>(); set => SetValue(value); }

    public Command StartConnectionCommand { get; }
    /// <summary>
    /// Blocked during the reboot reconnect loop so that Reconnect cannot start a parallel
    /// connection attempt.
    /// </summary>
    private bool CanStartConnection() => ViewNullable is not null && !_isReconnectingAfterRestart;

    public Command LogoutCommand { get; }
    private bool CanLogout()
    {
        return this.Status?.Type == PanelStatusType.Connected;
    }

    /// <summary>
    /// Logs off through the remote Run dialog: Win+R, a 0.2 s wait, typing "logoff", another 0.2 s
    /// wait, then Enter. Keyboard hook mode is enabled for the whole simulation, and the returned
    /// object is disposed when the method ends.
    /// </summary>
    private async Task Logout()
    {
        using var _0 = View.RdpControl.EnableKeyboardHookMode();

        // Focus moves to the RDP client first, because simulated input goes to the window that has
        // focus.
        View.RdpControl.FocusRdpClient();
        View.RdpControl.ResetKeyboardBuffer();

        await _inputSimulator.Simulate(f =>
        {
            f.Keys(VIRTUAL_KEY.VK_LWIN, VIRTUAL_KEY.VK_R).WaitSeconds(0.2)
                .Text(@"logoff").WaitSeconds(0.2)
                .Key(VIRTUAL_KEY.VK_RETURN);
        });
    }

    public Command SaveAdHocConnectionCommand { get; }
    /// <summary>
    /// Available only for ad-hoc connections (no vault item) that have not been saved yet and whose
    /// configuration holds both a username and a password.
    /// </summary>
    private bool CanSaveAdHocConnection() => _args.VaultItem is null && !_alreadySavedAdHocConnection && ViewNullable?.RdpControl.RdpConfiguration.Credentials.Username is not null && ViewNullable?.RdpControl.RdpConfiguration.Credentials.Password is not null;
    private async Task SaveAdHocConnection()
    {
        // Host is non-null here because ad-hoc arguments carry a host. The password is passed to
        // the dialog as plain text through GetValue.
        var viewModel = _viewModelFactory.CreateSaveAdHocConnectionViewModel(VaultItemType.Rdp, _args.Host!, null, null, View.RdpControl.RdpConfiguration.Credentials.Domain, View.RdpControl.RdpConfiguration.Credentials.Username, View.RdpControl.RdpConfiguration.Credentials.Password?.GetValue());
        var result = await _dialogService.ShowDialog(viewModel);

        // ShowDialog yields a bool?. A false or null result leaves the command enabled so the user
        // can try again.
        if (result is true)
        {
            _alreadySavedAdHocConnection = true;
        }
    }

    public Command CloseCommand { get; set; }
    private async Task Close()
    {
        await this.TryCloseMe();
    }

    public Command FullscreenCommand { get; }
    private bool CanFullscreen()
    {
        return this.Status?.Type == PanelStatusType.Connected;
    }

    /// <summary>
    /// Entering fullscreen again while a window is open only brings that window to the front.
    /// </summary>
    private async Task Fullscreen()
    {
        if (this._fullscreenViewModel != null)
        {
            this._fullscreenViewModel.BringToFront();
            return;
        }

        // The fullscreen view model receives a getter for the panel's WindowsFormsHost and a
        // callback that adds an element to the panel's host container.
        this._fullscreenViewModel = this._viewModelFactory.CreateFullscreenViewModel(this.DisplayName ?? string.Empty, () => View.WindowsFormsHost, f => View.WindowsFormsHostContainer.Children.Add(f));
        // Closing the fullscreen window resets the shared state. A close with a null DialogResult
        // also closes the whole panel, while this class's own closes of the window pass true.
        this._fullscreenViewModel.Closed += async (_, e) =>
        {
            this._fullscreenViewModel = null;
            this.IsFullscreen = false;

            if (e.DialogResult is null)
            {
                await this.TryCloseMe();
            }
        };

        await this._dialogService.Show(this._fullscreenViewModel);
        // IsFullscreen is set only after Show has completed, and FullScreen is then set on the
        // ActiveX client itself.
        this.IsFullscreen = true;
        View.RdpControl.RdpClient!.FullScreen = true;

        // The first entry only resizes the client to its new host. Later entries reconnect and set
        // FullScreen again in a one-shot OnConnected handler that unsubscribes itself, so repeated
        // entries do not pile up handlers.
        if (_wasInFullscreenAlready)
        {
            View.RdpControl.OnConnected += OnConnected;
            View.RdpControl.Connect();
        }
        else
        {
            _wasInFullscreenAlready = true;
            View.RdpControl.UpdateClientSize();
        }

        void OnConnected(object? sender, ConnectedEventArgs e)
        {
            View.RdpControl.OnConnected -= OnConnected;
            View.RdpControl.RdpClient!.FullScreen = true;
        }
    }

    public Command ResolutionAutomaticCommand { get; }
    private bool CanResolutionAutomatic() => this.Status?.Type == PanelStatusType.Connected;
    private void ResolutionAutomatic()
    {
        // Only this mode calls UpdateClientSize, which applies the current panel size right away.
        // Scrollbars and stretch just switch the behavior.
        View.RdpControl.SetResizeBehavior(RoyalApps.Community.Rdp.WinForms.Configuration.ResizeBehavior.SmartReconnect);
        View.RdpControl.UpdateClientSize();

        // The view model property records the chosen mode separately from the control setting, so
        // both must be kept in step when a mode is added.
        ResizeBehavior = RdpResizeBehavior.SmartReconnect;
    }

    public Command ResolutionScrollbarsCommand { get; }
    private bool CanResolutionScrollbars() => this.Status?.Type == PanelStatusType.Connected;
    private void ResolutionScrollbars()
    {
        View.RdpControl.SetResizeBehavior(RoyalApps.Community.Rdp.WinForms.Configuration.ResizeBehavior.Scrollbars);

        ResizeBehavior = RdpResizeBehavior.ScrollBars;
    }

    public Command ResolutionStretchCommand { get; }
    private bool CanResolutionStretch() => this.Status?.Type == PanelStatusType.Connected;
    private void ResolutionStretch()
    {
        View.RdpControl.SetResizeBehavior(RoyalApps.Community.Rdp.WinForms.Configuration.ResizeBehavior.SmartSizing);

        ResizeBehavior = RdpResizeBehavior.Stretch;
    }

    public Command ToggleKeyboardShortcutRedirectionCommand { get; }
    private bool CanToggleKeyboardShortcutRedirection() => this.Status?.Type == PanelStatusType.Connected;
    /// <summary>
    /// Applies KeyboardShortcutRedirection without changing it: true maps to KeyboardHookMode 1 and
    /// false to 0. When the client is null, nothing happens.
    /// </summary>
    private void ToggleKeyboardShortcutRedirection()
    {
        if (View.RdpControl.RdpClient is { } client)
        {
            client.KeyboardHookMode = KeyboardShortcutRedirection ? 1 : 0;
        }
    }

    public Command SendCtrlAltDelCommand { get; }
    private bool CanSendCtrlAltDel() => this.Status?.Type == PanelStatusType.Connected;
    private async Task SendCtrlAltDel()
    {
        // Unlike Logout, this disables hook mode for the duration. Ctrl and VK_MENU (Alt) are held
        // while Delete is pressed.
        using var _0 = View.RdpControl.DisableKeyboardHookMode();

        View.RdpControl.FocusRdpClient();
        View.RdpControl.ResetKeyboardBuffer();

        await _inputSimulator.Simulate(f =>
        {
            f.Keys([VIRTUAL_KEY.VK_CONTROL, VIRTUAL_KEY.VK_MENU], VIRTUAL_KEY.VK_DELETE);
        });
    }

    public Command SendStartmenuCommand { get; }
    private bool CanSendStartmenu() => this.Status?.Type == PanelStatusType.Connected;
    /// <summary>
    /// Uses the client's SendRemoteAction instead of simulated keys, so hook mode is not touched. A
    /// null client makes this a no-op.
    /// </summary>
    private void SendStartmenu()
    {
        View.RdpControl.FocusRdpClient();
        View.RdpControl.ResetKeyboardBuffer();

        View.RdpControl.RdpClient?.SendRemoteAction(MSTSCLib.RemoteSessionActionType.RemoteSessionActionStartScreen);
    }

    public Command SendAltTabCommand { get; }
    private bool CanSendAltTab() => this.Status?.Type == PanelStatusType.Connected;
    /// <summary>
    /// Like SendStartmenu, this uses a remote action, here the app switcher, instead of simulating
    /// Alt+Tab.
    /// </summary>
    private void SendAltTab()
    {
        View.RdpControl.FocusRdpClient();
        View.RdpControl.ResetKeyboardBuffer();

        View.RdpControl.RdpClient?.SendRemoteAction(MSTSCLib.RemoteSessionActionType.RemoteSessionActionAppSwitch);
    }

    public Command AutoTypeClipboardCommand { get; }
    private bool CanAutoTypeClipboard() => this.Status?.Type == PanelStatusType.Connected;
    /// <summary>
    /// The clipboard is read after focusing the client, and its text is sent as keystrokes rather
    /// than pasted.
    /// </summary>
    private async Task AutoTypeClipboard()
    {
        View.RdpControl.FocusRdpClient();
        View.RdpControl.ResetKeyboardBuffer();

        var clipboardText = await _clipboardService.GetText();
        await _inputSimulator.Simulate(f => f.Text(clipboardText));
    }

    public Command AutoTypeDomainCommand { get; }
    private bool CanAutoTypeDomain() => this.Status?.Type == PanelStatusType.Connected && ViewNullable?.RdpControl.RdpConfiguration.Credentials.Domain is not null;
    private async Task AutoTypeDomain()
    {
        View.RdpControl.FocusRdpClient();
        View.RdpControl.ResetKeyboardBuffer();

        // Domain was non-null when the guard enabled the command; the null-forgiving operator
        // relies on that.
        await _inputSimulator.Simulate(f => f.Text(View.RdpControl.RdpConfiguration.Credentials.Domain!));
    }

    public Command AutoTypeUsernameCommand { get; }
    private bool CanAutoTypeUsername() => this.Status?.Type == PanelStatusType.Connected && ViewNullable?.RdpControl.RdpConfiguration.Credentials.Username is not null;
    private async Task AutoTypeUsername()
    {
        View.RdpControl.FocusRdpClient();
        View.RdpControl.ResetKeyboardBuffer();

        await _inputSimulator.Simulate(f => f.Text(View.RdpControl.RdpConfiguration.Credentials.Username!));
    }

    public Command AutoTypePasswordCommand { get; }
    /// <summary>
    /// Requires a stored password and the AccessPasswords right of the current user. A missing user
    /// or missing rights disables the command.
    /// </summary>
    private bool CanAutoTypePassword() => this.Status?.Type == PanelStatusType.Connected && ViewNullable?.RdpControl.RdpConfiguration.Credentials.Password is not null && _apiClient.CurrentUser?.Rights?.AccessPasswords is true;
    private async Task AutoTypePassword()
    {
        // The action log is awaited first. If writing it throws, the password is never typed.
        await _actionLogApiService.CreateActionLog(ActionLogHelper.AutoTypeRdpPassword(_args.VaultItem));

        View.RdpControl.FocusRdpClient();
        View.RdpControl.ResetKeyboardBuffer();

        await _inputSimulator.Simulate(f => f.Text(View.RdpControl.RdpConfiguration.Credentials.Password?.GetValue()!));
    }

    public Command CopyNameCommand { get; }
    /// <summary>
    /// Only vault items have a name to copy; ad-hoc connections leave this command disabled.
    /// </summary>
    private bool CanCopyName() => _args.VaultItem is not null;
    private async Task CopyName()
    {
        await _clipboardService.SetText(_args.VaultItem!.Name);
    }

    public Command CopyHostCommand { get; }
    private bool CanCopyHost() => ViewNullable?.RdpControl.RdpConfiguration.Server is not null;
    private async Task CopyHost()
    {
        await _clipboardService.SetText(View.RdpControl.RdpConfiguration.Server);
    }

    public Command CopyDomainCommand { get; }
    private bool CanCopyDomain() => ViewNullable?.RdpControl.RdpConfiguration.Credentials.Domain is not null;
    private async Task CopyDomain()
    {
        await _clipboardService.SetText(View.RdpControl.RdpConfiguration.Credentials.Domain);
    }

    public Command CopyUsernameCommand { get; }
    private bool CanCopyUsername() => ViewNullable?.RdpControl.RdpConfiguration.Credentials.Username is not null;
    private async Task CopyUsername()
    {
        await _clipboardService.SetText(View.RdpControl.RdpConfiguration.Credentials.Username);
    }

    public Command CopyPasswordCommand { get; }
    private bool CanCopyPassword() => ViewNullable?.RdpControl.RdpConfiguration.Credentials.Password is not null && _apiClient.CurrentUser?.Rights?.AccessPasswords is true;
    private async Task CopyPassword()
    {
        // As with auto-type, the audit entry must succeed before the plain-text password reaches
        // the clipboard.
        await _actionLogApiService.CreateActionLog(ActionLogHelper.CopyRdpPassword(_args.VaultItem));
        await _clipboardService.SetText(View.RdpControl.RdpConfiguration.Credentials.Password?.GetValue());
    }

    public Command PingVaultItemCommand { get; }
    private bool CanPingVaultItem() => ViewNullable?.RdpControl.RdpConfiguration.Server is not null;
    private async Task PingVaultItem()
    {
        // Pings the configured server, which for vault items may differ from the display name.
        await _toolsService.Ping(View.RdpControl.RdpConfiguration.Server);
    }

    public Command ZoomInCommand { get; }
    /// <summary>
    /// The zoom commands have no HandleExceptions wrapper, so their exceptions are not handled by
    /// the command.
    /// </summary>
    private bool CanZoomIn() => this.Status?.Type == PanelStatusType.Connected;
    private void ZoomIn()
    {
        View.RdpControl.ZoomIn();
    }

    public Command ZoomOutCommand { get; }
    private bool CanZoomOut() => this.Status?.Type == PanelStatusType.Connected;
    private void ZoomOut()
    {
        View.RdpControl.ZoomOut();
    }

    /// <summary>
    /// Runs base cleanup first, then disconnects and disposes the control and its WinForms host,
    /// closes any fullscreen window, and finally sets the status to Error. The null-conditionals
    /// cover a close that happens before a view was attached.
    /// </summary>
    protected override async Task OnCloseAsync()
    {
        await base.OnCloseAsync();

        this.ViewNullable?.RdpControl?.Disconnect();
        this.ViewNullable?.RdpControl?.Dispose();
        this.ViewNullable?.WindowsFormsHost?.Dispose();

        if (this._fullscreenViewModel is not null)
        {
            await this._fullscreenViewModel.TryCloseMe(true);
        }

        await this.UpdateStatus(PanelStatusType.Error);
    }

    /// <summary>
    /// Event handlers are subscribed before the first connection starts, so the initial Connected
    /// event cannot be missed. The start itself goes through ExecuteOnInitialized.
    /// </summary>
    protected override async Task OnViewAttached()
    {
        await base.OnViewAttached();

        View.RdpControl.OnConnected += this.RdpControlOnConnected;
        View.RdpControl.OnDisconnected += this.RdpControlOnDisconnected;
        View.RdpControl.OnClientAreaClicked += this.RdpControlOnClientAreaClicked;
        View.RdpControl.OnRequestContainerMinimize += this.RdpControlOnOnRequestContainerMinimize;
        View.RdpControl.OnRequestLeaveFullScreen += this.RdpControlOnRequestLeaveFullScreen;
        View.RdpControl.OnConfirmClose += this.RdpControlOnConfirmClose;

        await this.ExecuteOnInitialized(() => this.StartConnectionCommand.ExecuteAsync());
    }

    private async void RdpControlOnConnected(object? o, ConnectedEventArgs connectedEventArgs)
    {
        await this.UpdateStatus(PanelStatusType.Connected);
    }

    /// <summary>
    /// Disconnect handling is ordered. The reboot check comes first, then the close rule, and every
    /// other case is treated as an error.
    /// </summary>
    private async void RdpControlOnDisconnected(object? o, DisconnectedEventArgs disconnectedEventArgs)
    {
        // Disconnects raised by failed retries inside the loop land here and are ignored.
        if (_isReconnectingAfterRestart)
        {
            return;
        }

        if (ShouldReconnectAfterRestart(disconnectedEventArgs, View.RdpControl))
        {
            // The flag stays raised for the whole loop and is released on every exit path,
            // including success and exceptions.
            using var _0 = DisposableFlag.Set(f => _isReconnectingAfterRestart = f);

            // Up to 10 attempts, each showing the restart message formatted with 5, waiting 5 s,
            // then trying to connect. Ten failures mean about 50 s of waiting before the failure
            // message, formatted with 10. The loop also stops early once the panel is closed.
            for (var reconnectAttempt = 1; reconnectAttempt <= 10 && !IsClosed; reconnectAttempt++)
            {
                await UpdateStatus(PanelStatusType.Error, Localization.Texts.RdpConnectionPanelViewModel_RestartReconnectMessage.Format(5));
                await Task.Delay(TimeSpan.FromSeconds(5));

                await UpdateStatus(PanelStatusType.Connecting);
                // A successful retry returns at once, and the Connected event then moves the
                // status to Connected.
                if (await View.RdpControl.TryConnectAsync())
                {
                    return;
                }
            }

            await UpdateStatus(PanelStatusType.Error, Localization.Texts.RdpConnectionPanelViewModel_ReconnectFailedMessage.Format(10));
        }
        else if (ShouldCloseAfterDisconnect(disconnectedEventArgs, View.RdpControl))
        {
            await this.TryCloseMe();
        }
        else
        {
            // Logs the vault item id (null for ad-hoc connections), the description, the
            // disconnect code and the extended code, so an unexpected disconnect can be diagnosed.
            this._logger.LogError(
                "RDP connection to {Id} disconnected with {Message} ({DisconnectCode} - {ExtendedDisconnectCode})",
                _args.VaultItem?.Id,
                disconnectedEventArgs.Description,
                disconnectedEventArgs.DisconnectCode,
                View.RdpControl.GetExtendedDisconnectCode());

            await this.UpdateStatus(PanelStatusType.Error, disconnectedEventArgs.Description);

            // Fullscreen is closed so the error status is shown in the docked panel.
            if (this._fullscreenViewModel is not null)
            {
                await this._fullscreenViewModel.TryCloseMe(true);
            }
        }
    }

    private async void RdpControlOnClientAreaClicked(object? sender, EventArgs eventArgs)
    {
        // A click inside the remote area activates this panel.
        await this.ActivateMe();
    }

    private void RdpControlOnOnRequestContainerMinimize(object? sender, EventArgs e)
    {
        // A minimize request from the RDP control only takes effect in fullscreen, where a window
        // exists to minimize.
        _fullscreenViewModel?.Minimize();
    }

    private async void RdpControlOnRequestLeaveFullScreen(object? sender, EventArgs eventArgs)
    {
        // Leaving fullscreen closes the fullscreen window with true, so the Closed handler does
        // not see a null DialogResult.
        if (this._fullscreenViewModel is not null)
        {
            await this._fullscreenViewModel.TryCloseMe(true);
        }
    }

    private async void RdpControlOnConfirmClose(object? sender, AxMSTSCLib.IMsTscAxEvents_OnConfirmCloseEvent e)
    {
        await this.TryCloseMe();
    }

    private IEnumerable<BarItem> RdpAdditionalContextMenuItems()
    {
        yield return new BarButtonItem
        {
            Content = Localization.Texts.RdpConnectionPanelView_Reconnect,
            Command = StartConnectionCommand,
            Glyph = ResourcesHelper.GetImage(Resource.Refresh),
        };
        yield return new BarButtonItem
        {
            Content = Localization.Texts.RdpConnectionPanelView_Logout,
            Command = LogoutCommand,
            Glyph = ResourcesHelper.GetImage(Resource.Logout),
        };
        yield return new BarButtonItem
        {
            Content = Localization.Texts.RdpConnectionPanelView_Close,
            Command = CloseCommand,
            Glyph = ResourcesHelper.GetImage(Resource.Close),
        };
    }

    /// <summary>
    /// Builds the drive redirection string. An empty string is returned when the vault item
    /// explicitly sets DriveRedirection to false or when the options do not use specific drives. A
    /// null DriveRedirection counts as no setting and falls through. Selected drive entries are
    /// joined with no separator, so entries C and D give "CD". An empty selection gives "-".
    /// </summary>
    private string? GetDriveRedirectionDriveLetters(VaultItemRdp? vaultItem)
    {
        if (vaultItem?.DriveRedirection is not null && !vaultItem.DriveRedirection.Value)
        {
            return string.Empty;
        }

        var options = _rdpOptions.CurrentValue;
        if (options is not null && !options.UseSpecificDrives)
        {
            return string.Empty;
        }

        if (options!.SelectedDrives.Count != 0)
        {
            return string.Join("", options.SelectedDrives); // e.g. CDFT:\
        }

        return "-"; // connect all drives
    }

    /// <summary>
    /// Ad-hoc panels return null here.
    /// </summary>
    public override VaultItem? GetVaultItem()
    {
        return _args.VaultItem;
    }

    protected override CreateActionLog? GetConnectedActionLog()
    {
        // Both connect and disconnect log entries carry the host and the vault item, so the helper
        // receives whichever of the two is set.
        return ActionLogHelper.RdpConnected(_args.Host, _args.VaultItem);
    }

    protected override CreateActionLog? GetDisconnectedActionLog()
    {
        return ActionLogHelper.RdpDisconnected(_args.Host, _args.VaultItem);
    }

    /// <summary>
    /// Disconnects that the user did not initiate never close the panel. User-initiated ones close
    /// it, except code 3 combined with the replaced-by-another-connection reason, which keeps the
    /// panel open and shows the error.
    /// </summary>
    internal static bool ShouldCloseAfterDisconnect(DisconnectedEventArgs e, RoyalApps.Community.Rdp.WinForms.Controls.RdpControl control)
    {
        if (!e.UserInitiated)
        {
            return false;
        }

        if (e.DisconnectCode == 3 && control.GetExtendedDisconnectCode() == MSTSCLib.ExtendedDisconnectReasonCode.exDiscReasonReplacedByOtherConnection)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Both conditions must hold: code 3 alone, or the reboot reason under another code, does not
    /// trigger reconnection.
    /// </summary>
    internal static bool ShouldReconnectAfterRestart(DisconnectedEventArgs e, RoyalApps.Community.Rdp.WinForms.Controls.RdpControl control)
    {
        if (e.DisconnectCode == 3 && control.GetExtendedDisconnectCode() == MSTSCLib.ExtendedDisconnectReasonCode.exDiscReasonServerReboot)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Credentials are chosen in order: those passed in the arguments, then stored vault
    /// credentials with a non-blank username and password, then the cached manual entry, then a
    /// dialog. Cancelling the dialog returns empty credentials and caches nothing, so the dialog is
    /// shown again next time.
    /// </summary>
    private async Task<VaultItemRdpCredentials> GetVaultItemCredentials(VaultItemRdp? vaultItem)
    {
        // Yielding first makes the method return an incomplete task to its caller before any
        // lookup runs.
        await Task.Yield();

        if (_args.Credentials is not null)
        {
            return _args.Credentials;
        }

        // Without credentials in the arguments, a vault item is required to fetch them, and a null
        // item throws.
        ArgumentNullException.ThrowIfNull(vaultItem);

        var credentials = (VaultItemRdpCredentials)await _vaultItemApiService.GetVaultItemCredentials(vaultItem.Id);
        if (!string.IsNullOrWhiteSpace(credentials.Username) && !string.IsNullOrWhiteSpace(credentials.Password))
        {
            return credentials;
        }

        // allow the user to manually enter the password even if it has not been stored in the password vault
        if (_missingCredentials is not null)
        {
            return _missingCredentials;
        }

        // The dialog is pre-filled with the stored domain and username, so the user typically only
        // has to supply the missing password.
        var viewModel = _viewModelFactory.CreateMissingRdpCredentialsViewModel(vaultItem.Name!, credentials.Domain, credentials.Username);
        var result = await _dialogService.ShowDialog(viewModel);
        if (result is true && viewModel.Credentials is not null)
        {
            return _missingCredentials = viewModel.Credentials;
        }

        return new VaultItemRdpCredentials();
    }

    /// <summary>
    /// The constructor reads these fields; Validate is the separate check of which combinations are
    /// allowed.
    /// </summary>
    public record Args(VaultItemRdp? VaultItem, string? Host, VaultItemRdpCredentials? Credentials)
    {
        public void Validate()
        {
            // Two shapes are accepted. The first is a vault item with no host, where credentials
            // are optional.
            if (VaultItem is not null && Host is null)
            {
                return;
            }

            // The second is an ad-hoc host with credentials and no vault item. For example, (null,
            // "srv", null) fails both checks and throws.
            if (VaultItem is null && Host is not null && Credentials is not null)
            {
                return;
            }

            throw new InvalidOperationException("Invalid arguments for RdpConnectionPanelViewModel.");
        }
    }
}
