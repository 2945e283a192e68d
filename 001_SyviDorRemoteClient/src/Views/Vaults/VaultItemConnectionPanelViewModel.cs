/*
 * Base for panels that open a connection to a vault item and report on it to the server.
 * Initialization first creates a session log and then may warn that colleagues are already
 * connected, which can close the panel. Derived panels call UpdateStatus as the connection
 * changes. Connected writes an action log and registers an active connection that a 20-second
 * heartbeat keeps alive. Error writes a disconnect log and removes that connection. Closing
 * completes the session log. The active connection id and session log id hold this state between
 * calls; subclasses supply the vault item and action logs by overriding the virtual getters.
 */
using System.Windows;
using System.Windows.Threading;
using DevExpress.Mvvm;
using Microsoft.Extensions.Logging;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.Views.Shell;
using SyviDor.Remote.Client.Views.Vaults.Dialogs;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Views.Vaults;

/// <summary>Defines the <see cref="VaultItemConnectionPanelViewModel" />.</summary>
public abstract class VaultItemConnectionPanelViewModel : PanelViewModel, IPreventLogout
{
    private readonly IActiveConnectionsHubClient _activeConnectionsHubClient;
    private readonly IActionLogApiService _actionLogApiService;
    private readonly IDialogService _dialogService;
    private readonly ISessionLogApiService _sessionLogApiService;
    private readonly IApiClient _apiClient;
    private readonly CommandFactory _commandFactory;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly ILogger _logger;
    /// <summary>
    /// Created here but started only when an active connection is registered, and stopped when it
    /// is removed.
    /// </summary>
    private readonly DispatcherTimer _activeConnectionHeartbeatTimer;
    /// <summary>
    /// Non-null exactly while this panel has an active connection registered with the hub. It
    /// guards against registering twice and is needed for heartbeats and removal.
    /// </summary>
    private string? _activeConnectionId;
    /// <summary>
    /// Stays null if no vault item exists or creation failed. Completion and comment editing then
    /// do nothing.
    /// </summary>
    private string? _sessionLogId;

    /// <summary>Initializes a new instance of the <see cref="VaultItemConnectionPanelViewModel" /> class.</summary>
    /// <param name="activeConnectionsHubClient">The activeConnectionsHubClient<see cref="IActiveConnectionsHubClient" />.</param>
    /// <param name="actionLogApiService">The actionLogApiService<see cref="IActionLogApiService" />.</param>
    /// <param name="dialogService">The dialogService<see cref="IDialogService" />.</param>
    /// <param name="sessionLogApiService">The sessionLogApiService<see cref="ISessionLogApiService" />.</param>
    /// <param name="apiClient">The apiClient<see cref="IApiClient" />.</param>
    protected VaultItemConnectionPanelViewModel(IActiveConnectionsHubClient activeConnectionsHubClient, IActionLogApiService actionLogApiService, IDialogService dialogService, ISessionLogApiService sessionLogApiService, IApiClient apiClient, CommandFactory commandFactory, IViewModelFactory viewModelFactory, ILogger logger)
    {
        _activeConnectionsHubClient = activeConnectionsHubClient;
        _actionLogApiService = actionLogApiService;
        _dialogService = dialogService;
        _sessionLogApiService = sessionLogApiService;
        _apiClient = apiClient;
        _commandFactory = commandFactory;
        _viewModelFactory = viewModelFactory;
        _logger = logger;
        _activeConnectionHeartbeatTimer = new DispatcherTimer();
        _activeConnectionHeartbeatTimer.Tick += ActiveConnectionHeartbeatTimerTick;
        _activeConnectionHeartbeatTimer.Interval = TimeSpan.FromSeconds(20);
        // CanEditSessionComment is false until a session log id has been stored.
        EditSessionCommentCommand = _commandFactory.Create(EditSessionComment, CanEditSessionComment);
    }

    /// <summary>Gets the ErrorMessage.</summary>
    public string? ErrorMessage
    {
        get => GetValue<string?>();
        private set => SetValue(value);
    }

    /// <summary>Gets a value indicating whether WasSuccessfullyConnected.</summary>
    public bool WasSuccessfullyConnected
    {
        get => GetValue<bool>();
        private set => SetValue(value);
    }

    /// <summary>The OnInitializeAsync.</summary>
    /// <returns>The <see cref="Task" />.</returns>
    protected override async Task OnInitializeAsync()
    {
        await base.OnInitializeAsync();
        // The session log is created before the warning, so it exists even if the user then
        // chooses to close the panel.
        await CreateSessionLog();
        if(ShowConnectedEmployeesWarning())
        {
            // Lists everyone connected to this vault item, minus the current user, so users are
            // not warned about their own sessions.
            var connectedEmployees = (await _activeConnectionsHubClient.GetConnectedEmployees(GetVaultItem()?.Id))
                .Where(e => e.Id != _apiClient.CurrentUser?.Id).ToList();
            if(connectedEmployees.Count > 0)
            {
                // The message lists the colleagues one per line as "first last". A result of 1
                // closes the panel through TryCloseMe; any other result lets initialization finish
                // normally.
                if(await _dialogService.ShowMessageBox(
                      Texts.VaultItemConnectionPanelViewModel_AlreadyConnected_Title,
                      Texts.VaultItemConnectionPanelViewModel_AlreadyConnected_Message.Format(GetVaultItem()?.Name, string.Join(Environment.NewLine, connectedEmployees.Select(f => f.FirstName + " " + f.LastName))),
                      MessageBoxImage.Warning, Texts.VaultItemConnectionPanelViewModel_AlreadyConnected_ConnectAnyway, Texts.VaultItemConnectionPanelViewModel_AlreadyConnected_No) == 1)
                    await TryCloseMe();
            }
        }
    }

    /// <summary>The OnCloseAsync.</summary>
    /// <returns>The <see cref="Task" />.</returns>
    protected override async Task OnCloseAsync()
    {
        await base.OnCloseAsync();
        // This runs after the base close, and any failure is logged and swallowed inside.
        await CompleteSessionLog();
    }

    /// <summary>The UpdateStatus.</summary>
    /// <param name="status">The status<see cref="PanelStatusType" />.</param>
    /// <param name="errorMessage">The errorMessage<see cref="string?" />.</param>
    /// <returns>The <see cref="Task" />.</returns>
    protected async Task UpdateStatus(PanelStatusType status, string? errorMessage = null)
    {
        ErrorMessage = errorMessage;
        // The flag is reset only on Connecting and stays true through a later Error. Connecting →
        // Connected → Error gives false, true, true and shows "connection lost". Connecting →
        // Error stays false and shows "connection failed".
        WasSuccessfullyConnected = status switch
        {
            PanelStatusType.Connecting => false,
            PanelStatusType.Connected => true,
            _ => WasSuccessfullyConnected
        };
        // Captured before Status is replaced, so the Error branch can tell whether the connection
        // had actually been up just before.
        var previousStatus = Status?.Type;
        var text = status switch
        {
            PanelStatusType.Connecting => Texts.VaultItemConnectionPanelViewModel_Status_Connecting,
            PanelStatusType.Connected => Texts.VaultItemConnectionPanelViewModel_Status_Connected,
            PanelStatusType.Error => WasSuccessfullyConnected ? Texts.VaultItemConnectionPanelViewModel_Status_ConnectionLost : Texts.VaultItemConnectionPanelViewModel_Status_ConnectionFailed
        };
        Status = new PanelStatus(status, text);

        // Each Connected update writes an action log. The hub registration happens only once,
        // until an Error clears the id.
        if(Status.Type == PanelStatusType.Connected)
        {
            await _actionLogApiService.CreateActionLog(GetConnectedActionLog());
            if(GetVaultItem() is { } vaultItem && _activeConnectionId == null)
            {
                _activeConnectionId = await _activeConnectionsHubClient.AddActiveConnection(vaultItem.Id);
                _activeConnectionHeartbeatTimer.Start();
            }
        }
        else if(Status.Type == PanelStatusType.Error)
        {
            // A disconnect log is written only on a Connected → Error transition, not for a
            // connection that failed before it was ever up.
            if(WasSuccessfullyConnected && previousStatus == PanelStatusType.Connected)
                await _actionLogApiService.CreateActionLog(GetDisconnectedActionLog());
            // Clearing the id lets a later Connected register a new active connection and restart
            // the heartbeat.
            if(_activeConnectionId != null)
            {
                await _activeConnectionsHubClient.RemoveActiveConnection(_activeConnectionId);
                _activeConnectionHeartbeatTimer.Stop();
                _activeConnectionId = null;
            }
        }
    }

    /// <summary>The ShowConnectedEmployeesWarning.</summary>
    /// <returns>The <see cref="bool" />.</returns>
    protected virtual bool ShowConnectedEmployeesWarning()
    {
        // With no vault item, this defaults to true, so the warning check still runs.
        return GetVaultItem()?.ShowConnectedEmployeesWarning ?? true;
    }

    /// <summary>
    /// Runs on the dispatcher every 20 seconds while started. The heartbeat task is discarded, so
    /// the tick does not wait for it.
    /// </summary>
    private void ActiveConnectionHeartbeatTimerTick(object? sender, EventArgs e)
    {
        if(_activeConnectionId != null)
            if(GetVaultItem() is { } vaultItem)
                _ = _activeConnectionsHubClient.AddHeartbeat(_activeConnectionId, vaultItem.Id);
    }

    bool IPreventLogout.CanLogout()
    {
        // Logging out is refused only while the panel reports Connected. Connecting and Error
        // states do not block it.
        return Status?.Type != PanelStatusType.Connected;
    }

    /// <summary>Creates a session log for this connection. If creation fails, the error is logged but
    /// the connection is not blocked.</summary>
    private async Task CreateSessionLog()
    {
        var vaultItem = GetVaultItem();
        // Without a vault item, no server call is made and no session log id is stored.
        if(vaultItem == null)
            return;
        try
        {
            var sessionLog = await _sessionLogApiService.CreateSessionLog(new CreateSessionLog
            {
                VaultItemId = vaultItem.Id
            });
            // Storing the id is what later enables comment editing and lets completion happen on
            // close.
            _sessionLogId = sessionLog.Id;
        }
        catch(Exception ex)
        {
            _logger?.LogWarning(ex, "Failed to create session log for vault item {VaultItemId}. Connection will proceed normally.", vaultItem.Id);
        }
    }

    /// <summary>Completes the session log by setting its ended-at. If completion fails, the error is
    /// logged but connection closure is not blocked.</summary>
    private async Task CompleteSessionLog()
    {
        // Nothing to complete when creation was skipped or failed.
        if(_sessionLogId == null)
            return;
        try
        {
            await _sessionLogApiService.UpdateSessionLog(_sessionLogId, new UpdateSessionLog
            {
                SetEndedAt = new BooleanNullableUpdateValue
                {
                    HasValue = true,
                    Value = true
                }
            });
        }
        catch(Exception ex)
        {
            _logger?.LogWarning(ex, "Failed to complete session log {SessionLogId}. Connection closure will proceed normally.", _sessionLogId);
        }
    }

    /// <summary>Gets the EditSessionCommentCommand.</summary>
    public Command EditSessionCommentCommand { get; }

    /// <summary>
    /// Mirrors the guard in EditSessionComment, so the command is disabled whenever that method
    /// would return at once.
    /// </summary>
    private bool CanEditSessionComment() => _sessionLogId != null;

    private async Task EditSessionComment()
    {
        if(_sessionLogId == null)
            return;
        var viewModel = _viewModelFactory.CreateSessionCommentViewModel(_sessionLogId);
        await _dialogService.ShowNonModalDialog(viewModel);
    }

    /// <summary>Get the VaultItem.</summary>
    /// <returns>The <see cref="VaultItem" />.</returns>
    public virtual VaultItem? GetVaultItem()
    {
        // The default has no vault item, which disables session logging, active-connection
        // tracking and heartbeats until a subclass overrides it.
        return null;
    }

    /// <summary>The GetConnectedActionLog.</summary>
    /// <returns>The <see cref="CreateActionLog" />.</returns>
    protected virtual CreateActionLog? GetConnectedActionLog()
    {
        // Passed as is to CreateActionLog on every Connected update.
        return null;
    }

    /// <summary>The GetDisconnectedActionLog.</summary>
    /// <returns>The <see cref="CreateActionLog" />.</returns>
    protected virtual CreateActionLog? GetDisconnectedActionLog()
    {
        // Used only on a Connected → Error transition.
        return null;
    }
}
