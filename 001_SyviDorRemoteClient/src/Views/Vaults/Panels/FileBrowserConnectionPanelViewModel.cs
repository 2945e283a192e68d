/*
 * Shows a file browser inside a vault connection panel, for either a saved vault entry or an
 * ad-hoc host with credentials. The constructor builds the inner FileBrowserViewModel from the
 * arguments, adds it to Groups and subscribes to its connection status events. Each status is
 * turned into a panel status, and a disconnect also closes the panel. Attaching a view sets the
 * screenshot provider and reports Connecting, and closing reports Error and removes the
 * subscription. StartConnectionCommand only forwards to the browser's own connect command.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.ViewComponents;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;

public class FileBrowserConnectionPanelViewModel : VaultItemConnectionPanelViewModel
{
    public record Args(
        VaultItemFileBrowser? VaultItem,
        string? Host,
        int? Port,
        VaultItemFileBrowserCredentials? Credentials,
        FileBrowserType? BrowserType,
        FtpSecurityProtocol? SecurityProtocol)
    {
        /// <summary>
        /// Two shapes are accepted: a vault entry with no host and no credentials, or a host plus
        /// credentials with no vault entry. Any other mix throws, including all three being null or
        /// all three being set. Port, BrowserType and SecurityProtocol are not checked.
        /// </summary>
        public void Validate()
        {
            if (VaultItem != null && Host == null && Credentials == null)
                return;

            if (VaultItem == null && Host != null && Credentials != null)
                return;

            throw new InvalidOperationException($"Invalid arguments for {nameof(FileBrowserConnectionPanelViewModel)}.");
        }
    }

    private readonly IViewModelFactory _viewModelFactory;
    private readonly IApiClient _apiClient;
    private readonly Args _args;

    public FileBrowserViewModel FileBrowserViewModel { get; }

    public FileBrowserConnectionPanelViewModel(IViewModelFactory viewModelFactory,
        CommandFactory commandFactory,
        IActiveConnectionsHubClient activeConnectionsHubClient,
        IActionLogApiService actionLogApiService,
        IDialogService dialogService,
        IApiClient apiClient,
        ISessionLogApiService sessionLogApiService,
        ILogger<FileBrowserConnectionPanelViewModel> logger,
        Args args) :
        base(activeConnectionsHubClient, actionLogApiService, dialogService, sessionLogApiService, apiClient, commandFactory, viewModelFactory, logger)
    {
        _viewModelFactory = viewModelFactory;
        _apiClient = apiClient;
        _args = args;

        // The browser view model is assigned and added to Groups in one expression, without
        // activating it. All six arguments pass straight through, so for a vault entry Host and
        // Credentials arrive as null.
        Groups.AddItemWithoutActivation(FileBrowserViewModel = _viewModelFactory.CreateFileBrowserViewModel(args.VaultItem, args.Host, args.Port, _args.Credentials, _args.BrowserType, _args.SecurityProtocol));

        // The title falls back from the vault entry name to the host, then to a fixed label. For
        // example, with no vault item and Host "srv01", the title is "srv01".
        DisplayName = _args.VaultItem?.Name ?? (_args.Host ?? "File Browser");

        Image = ResourcesHelper.GetImage(Resource.FileBrowser);

        StartConnectionCommand = commandFactory.Create(StartConnection);

        FileBrowserViewModel.ConnectionStatusChanged += HandleConnectionStatusChanged;
    }

    /// <summary>
    /// Both properties cast base.View to the concrete view type. View throws when no view is
    /// attached, while ViewNullable returns null.
    /// </summary>
    public FileBrowserConnectionPanelView View => ViewNullable ?? throw new InvalidOperationException("View is not attached");

    public FileBrowserConnectionPanelView? ViewNullable => (FileBrowserConnectionPanelView?)base.View;

    private void HandleConnectionStatusChanged(object? sender, FileBrowserViewModel.FileBrowserConnectionStatus status)
    {
        // The returned task is not awaited, so the status update and any close finish after the
        // event handler has already returned.
        OnHandleConnectionStatusChanged(status);
    }

    private async Task OnHandleConnectionStatusChanged(FileBrowserViewModel.FileBrowserConnectionStatus status)
    {
        // Only Connected maps to Connected. Failed and every other value, Disconnected included,
        // map to Error.
        var panelStatus = status switch
        {
            FileBrowserViewModel.FileBrowserConnectionStatus.Connected => PanelStatusType.Connected,
            FileBrowserViewModel.FileBrowserConnectionStatus.Failed => PanelStatusType.Error,
            _ => PanelStatusType.Error
        };

        await UpdateStatus(panelStatus);

        // A Disconnected status is first reported as Error and then closes the whole panel.
        if (status == FileBrowserViewModel.FileBrowserConnectionStatus.Disconnected)
        {
            await TryCloseMe();
        }
    }

    public Command StartConnectionCommand { get; }

    private Task StartConnection()
    {
        // The command runs with no parameter, and a completed task is returned at once, so
        // StartConnection never waits for the connection itself.
        FileBrowserViewModel.ConnectToFileBrowserCommand.Execute(null);

        return Task.CompletedTask;
    }

    protected override async Task OnCloseAsync()
    {
        await base.OnCloseAsync();

        // Error is reported after the base close finishes. Removing the handler afterwards stops
        // later browser status events from reaching a closed panel.
        await UpdateStatus(PanelStatusType.Error);

        FileBrowserViewModel.ConnectionStatusChanged -= HandleConnectionStatusChanged;
    }

    protected override async Task OnViewAttached()
    {
        await base.OnViewAttached();

        // The screenshot provider is created only once a view exists, and Connecting is reported
        // at the same point.
        ScreenshotProvider = new FileBrowserScreenshotProvider(this);
        await UpdateStatus(PanelStatusType.Connecting);
    }

    /// <summary>
    /// Returns null for an ad-hoc host connection.
    /// </summary>
    public override VaultItem? GetVaultItem() => _args.VaultItem;
}
