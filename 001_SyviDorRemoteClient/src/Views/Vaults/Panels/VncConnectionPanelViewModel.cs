/*
 * Drives one VNC session panel. When the view attaches, the start command runs: it drops any
 * earlier connection, resolves host and port (ad-hoc arguments first, then the vault item), gets
 * credentials (passed in, or fetched from the vault API) and connects through the VNC client with
 * a password-only authentication handler. The live connection is kept in a bound property, and the
 * status moves through Connecting, Connected or Error; if the connection later reaches Closed, the
 * status becomes a lost-connection error. The save, copy-host and copy-password commands read the
 * same resolved host and cached credentials and are only enabled while Connected. Closing the
 * panel sets the status to Error and disposes the connection.
 */
using Microsoft.Extensions.Logging;
using PhyVnc;
using PhyVnc.Protocol.Implementation.Services.Transports;
using PhyVnc.Security;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Clipboards;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.Tools;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Views.Vaults.Dialogs;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;

public class VncConnectionPanelViewModel : VaultItemConnectionPanelViewModel
{
    private readonly CommandFactory _commandFactory;
    private readonly IVaultItemApiService _vaultItemApiService;
    private readonly IActionLogApiService _actionLogApiService;
    private readonly IToolsService _toolsService;
    private readonly IClipboardService _clipboardService;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IDialogService _dialogService;
    private readonly ILogger<VncConnectionPanelViewModel> _logger;
    private readonly IApiClient _apiClient;
    private readonly VncClient _vncClient;
    private readonly Args _args;
    /// <summary>
    /// Set on each connection attempt once credentials are obtained and read by the save and
    /// copy-password commands; null before the first successful retrieval.
    /// </summary>
    private Internal.Generated.Models.VaultItemVncCredentials? _credentials;
    /// <summary>
    /// Set only after the save dialog returns true, which keeps SaveAdHocConnection disabled for
    /// the rest of this panel's life.
    /// </summary>
    private bool _alreadySavedAdHocConnection;

    public VncConnectionPanelViewModel(
        CommandFactory commandFactory,
        IVaultItemApiService vaultItemApiService,
        IActiveConnectionsHubClient activeConnectionsHubClient,
        IActionLogApiService actionLogApiService,
        IDialogService dialogService,
        IToolsService toolsService,
        IClipboardService clipboardService,
        IViewModelFactory viewModelFactory,
        ILogger<VncConnectionPanelViewModel> logger,
        IApiClient apiClient,
        ISessionLogApiService sessionLogApiService,
        VncClient vncClient,
        Args args)
        : base(activeConnectionsHubClient, actionLogApiService, dialogService, sessionLogApiService, apiClient,
            commandFactory, viewModelFactory, logger)
    {
        _commandFactory = commandFactory;
        _vaultItemApiService = vaultItemApiService;
        _actionLogApiService = actionLogApiService;
        _dialogService = dialogService;
        _toolsService = toolsService;
        _clipboardService = clipboardService;
        _viewModelFactory = viewModelFactory;
        _logger = logger;
        _apiClient = apiClient;
        _args = args;

        _vncClient = vncClient;

        DisplayName = _args.VaultItem?.Name ?? _args.Host ?? Texts.VncConnectionPanelView_DefaultTitle;
        Image = ResourcesHelper.GetImage(Resource.VNC);

        StartConnectionCommand = _commandFactory.Create(StartConnection, CanStartConnection);
        CloseCommand = _commandFactory.Create(Close);
        SaveAdHocConnectionCommand = _commandFactory.Create(SaveAdHocConnection, CanSaveAdHocConnection);
        CopyNameCommand = _commandFactory.Create(CopyName, CanCopyName);
        CopyHostCommand = _commandFactory.Create(CopyHost, CanCopyHost);
        CopyPasswordCommand = _commandFactory.Create(CopyPassword, CanCopyPassword);
        PingVaultItemCommand = _commandFactory.Create(PingVaultItem, CanPingVaultItem);

        ScreenshotProvider = new VncScreenshotProvider(this);
    }

    public VncConnectionPanelView View => ViewNullable ?? throw new InvalidOperationException("View is not attached");
    public VncConnectionPanelView? ViewNullable => (VncConnectionPanelView?)base.View;

    /// <summary>
    /// Carries either a saved vault item or an ad-hoc host with its credentials; Port is optional
    /// and, when given, takes precedence over the vault item's port in ResolvePort.
    /// </summary>
    public record Args(Internal.Generated.Models.VaultItemVnc? VaultItem, string? Host, int? Port,
        Internal.Generated.Models.VaultItemVncCredentials? Credentials)
    {
        /// <summary>
        /// Accepts exactly two shapes: a vault item with no host and no credentials (credentials
        /// are fetched later), or a host with credentials and no vault item; every other
        /// combination throws.
        /// </summary>
        public void Validate()
        {
            if (VaultItem != null && Host == null && Credentials == null)
                return;

            if (VaultItem == null && Host != null && Credentials != null)
                return;

            throw new InvalidOperationException("Invalid arguments for VncConnectionPanelViewModel.");
        }
    }

    /// <summary>
    /// Bound to the view; replaced on each successful connect and set back to null by
    /// TryDisconnect.
    /// </summary>
    public RfbConnection? RfbConnection
    {
        get => GetValue<RfbConnection?>();
        private set => SetValue(value);
    }

    public Command StartConnectionCommand { get; }

    private bool CanStartConnection() => true;

    private async Task StartConnection()
    {
        // Disposing any earlier connection first means re-running the command restarts the session
        // instead of opening a second one alongside it.
        TryDisconnect();

        await UpdateStatus(PanelStatusType.Connecting);

        try
        {
            string resolvedHost = ResolveHost();
            if (string.IsNullOrWhiteSpace(resolvedHost))
                throw new ErrorMessageException(Texts.VncConnectionPanelView_NoHostSpecified);

            int port = ResolvePort();

            // For vault items this is a server round trip; the result is cached so the copy and
            // save commands can use the same password.
            _credentials = await GetCredentials();

            // A null password becomes an empty string, so the handler always has a value to send.
            var connectParameters = new ConnectParameters
            {
                TransportParameters = new TcpTransportParameters
                {
                    Host = resolvedHost,
                    Port = port,
                },
                AuthenticationHandler = new SimplePasswordAuthenticationHandler(_credentials.Password ?? string.Empty),
            };

            _logger.LogInformation("Connecting to VNC host {Host}:{Port}", resolvedHost, port);

            var connection = await _vncClient.ConnectAsync(connectParameters);
            RfbConnection = connection;

            // When the connection state later becomes Closed, for
            // example because the server ends the session, the panel shows a connection-lost error
            // while the connection object is kept.
            RfbConnection.OnChanged(nameof(RfbConnection.ConnectionState), async () =>
            {
                if (RfbConnection.ConnectionState == PhyVnc.ConnectionState.Closed)
                    await UpdateStatus(PanelStatusType.Error, Texts.VncConnectionPanelView_ConnectionLost);
            });

            await UpdateStatus(PanelStatusType.Connected);
        }
        catch (ErrorMessageException ex)
        {
            // ErrorMessageException carries a user-facing message that is shown as is, while any
            // other exception gets a generic text; both paths call TryDisconnect to release a
            // connection that may have been assigned before the failure.
            _logger.LogWarning(ex, "VNC connection failed due to validation error");
            await UpdateStatus(PanelStatusType.Error, ex.Message);
            TryDisconnect();
        }
        catch (Exception ex)
        {
            // The host is resolved again here because the local from the try block is out of
            // scope.
            _logger.LogError(ex, "Unexpected error while connecting to VNC host {Host}", ResolveHost());
            await UpdateStatus(PanelStatusType.Error, Texts.VncConnectionPanelView_Error_Generic);
            TryDisconnect();
        }
    }

    public Command CloseCommand { get; }

    private async Task Close()
    {
        await TryCloseMe();
    }

    public Command SaveAdHocConnectionCommand { get; }

    /// <summary>
    /// Only ad-hoc sessions (no vault item) can be saved, only while connected, and only once per
    /// panel.
    /// </summary>
    private bool CanSaveAdHocConnection() =>
        _args.VaultItem == null && Status?.Type == PanelStatusType.Connected && !_alreadySavedAdHocConnection;

    private async Task SaveAdHocConnection()
    {
        // The dialog is prefilled with the resolved host and port and the cached password, which
        // is null if no credentials were obtained.
        var vm = _viewModelFactory.CreateSaveAdHocConnectionViewModel(
            Internal.Generated.Models.VaultItemType.Vnc,
            ResolveHost(),
            ResolvePort(),
            password: _credentials?.Password);

        var result = await _dialogService.ShowDialog(vm);
        if (result == true)
            _alreadySavedAdHocConnection = true;
    }

    public Command CopyNameCommand { get; }

    private bool CanCopyName() => _args.VaultItem != null;

    private async Task CopyName()
    {
        // Repeats the can-execute check, so running the command directly without a vault item does
        // nothing.
        if (_args.VaultItem == null)
            return;

        await _clipboardService.SetText(_args.VaultItem.Name);
    }

    public Command CopyHostCommand { get; }

    private bool CanCopyHost()
    {
        // Requires a Connected status even though the host is known before connecting.
        return Status?.Type == PanelStatusType.Connected && !string.IsNullOrWhiteSpace(ResolveHost());
    }

    private async Task CopyHost()
    {
        string host = ResolveHost();
        if (string.IsNullOrWhiteSpace(host))
            return;

        await _clipboardService.SetText(host);
    }

    public Command CopyPasswordCommand { get; }

    private bool CanCopyPassword()
    {
        // Needs a connection, a non-blank password and the current user's AccessPasswords right; a
        // null user or null rights counts as lacking the right.
        return Status?.Type == PanelStatusType.Connected && !string.IsNullOrWhiteSpace(_credentials?.Password) &&
               _apiClient.CurrentUser?.Rights?.AccessPasswords == true;
    }

    private async Task CopyPassword()
    {
        if (string.IsNullOrWhiteSpace(_credentials?.Password))
            return;

        // The audit entry is written before the clipboard is touched, so if CreateActionLog throws
        // the password is not copied; when the helper returns null, no entry is written and the
        // copy still happens.
        var actionLog = ActionLogHelper.CopyVncPassword(_args.VaultItem);
        if (actionLog != null)
            await _actionLogApiService.CreateActionLog(actionLog);

        await _clipboardService.SetText(_credentials.Password);
    }

    public Command PingVaultItemCommand { get; }

    /// <summary>
    /// Does not depend on the connection status, so ping works while connecting or after an error.
    /// </summary>
    private bool CanPingVaultItem() => !string.IsNullOrWhiteSpace(ResolveHost());

    private async Task PingVaultItem()
    {
        string host = ResolveHost();
        if (string.IsNullOrWhiteSpace(host))
            return;

        await _toolsService.Ping(host);
    }

    protected override async Task OnCloseAsync()
    {
        await base.OnCloseAsync();
        // Setting the status to Error with no message takes it out of Connected, which turns off
        // the status-gated save and copy commands before the connection is disposed.
        await UpdateStatus(PanelStatusType.Error);
        TryDisconnect();
    }

    protected override async Task OnViewAttached()
    {
        await base.OnViewAttached();
        // The connection starts automatically through the same command the user can re-run later.
        await ExecuteOnInitialized(() => StartConnectionCommand.ExecuteAsync());
    }

    public override Internal.Generated.Models.VaultItemVnc? GetVaultItem()
    {
        return _args.VaultItem;
    }

    protected override Internal.Generated.Models.CreateActionLog? GetConnectedActionLog()
    {
        // Both connect and disconnect logs take the resolved host, so ad-hoc sessions are still
        // logged by host when there is no vault item.
        return ActionLogHelper.VncConnected(ResolveHost(), _args.VaultItem);
    }

    protected override Internal.Generated.Models.CreateActionLog? GetDisconnectedActionLog()
    {
        return ActionLogHelper.VncDisconnected(ResolveHost(), _args.VaultItem);
    }

    private string? ResolveHost()
    {
        return _args.Host ?? _args.VaultItem?.Host;
    }

    private int ResolvePort()
    {
        // Precedence is the explicit argument, then the vault item's port, then the VNC default;
        // with Args.Port null and an item port of 5901, the result is 5901.
        return _args.Port ?? _args.VaultItem?.Port ?? VncHelper.Defaults.Port;
    }

    private async Task<Internal.Generated.Models.VaultItemVncCredentials> GetCredentials()
    {
        // Ad-hoc credentials are used as given; otherwise a vault item is required, and the
        // fetched credentials are cast to the VNC type, which throws InvalidCastException if
        // another kind comes back.
        if (_args.Credentials != null)
            return _args.Credentials;

        ArgumentNullException.ThrowIfNull(_args.VaultItem);
        return (Internal.Generated.Models.VaultItemVncCredentials)await _vaultItemApiService.GetVaultItemCredentials(
            _args.VaultItem.Id,
            data: null);
    }

    /// <summary>
    /// Answers every authentication request with the fixed password; any request for an input type
    /// other than PasswordAuthenticationInput throws, so security types needing other input fail
    /// the connect.
    /// </summary>
    private sealed class SimplePasswordAuthenticationHandler(string password) : IAuthenticationHandler
    {
        public Task<TInput> ProvideAuthenticationInputAsync<TInput>(RfbConnection connection,
            PhyVnc.Protocol.SecurityTypes.ISecurityType securityType,
            IAuthenticationInputRequest<TInput> request
        ) where TInput : class, IAuthenticationInput
        {
            if (typeof(TInput) != typeof(PasswordAuthenticationInput))
                throw new InvalidOperationException();

            // The cast goes through the interface because a concrete type cannot be converted
            // directly to the generic TInput.
            return Task.FromResult((TInput)(IAuthenticationInput)new PasswordAuthenticationInput(password));
        }
    }

    /// <summary>
    /// Does nothing when there is no connection; if Dispose throws, the failure is only logged and
    /// RfbConnection stays set because the null assignment is skipped.
    /// </summary>
    private void TryDisconnect()
    {
        if (RfbConnection == null)
            return;

        try
        {
            RfbConnection.Dispose();
            RfbConnection = null;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to disconnect VNC connection");
        }
    }
}
