/*
 * Keeps a preview pane in step with the node selected in the navigation tree. A selection message
 * runs LoadConnectionAsync. It loads the employee list once, fills the icon, name and description,
 * then asks the hub who is connected and fetches the latest session logs. Any failure in that
 * chain is logged and clears the pane. A connection-state message refreshes only the connected
 * employees for the item already shown. The commands read CurrentItem to decide when they are
 * available, and the copy commands fetch credentials fresh and put a Windows username or password
 * on the clipboard.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;

using Microsoft.Extensions.Logging;

using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Clipboards;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.Messengers;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.Views.Vaults;
using SyviDor.Remote.Client.Views.Vaults.Panels;
using SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;
using SyviDor.Remote.Client.Services.Tools;

namespace SyviDor.Remote.Client.ViewComponents;

public class ConnectionPreviewViewModel : Common.Screen
{
    private readonly IVaultItemApiService _vaultItemApiService;
    private readonly ISessionLogApiService _sessionLogApiService;
    private readonly IEmployeeApiService _employeeApiService;
    private readonly IClipboardService _clipboardService;
    private readonly IActionLogApiService _actionLogApiService;
    private readonly IApiClient _apiClient;
    private readonly IMessenger _messenger;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IDialogService _dialogService;
    private readonly IToolsService _toolsService;
    private readonly IFilesApiService _filesApiService;
    private readonly IActiveConnectionsHubClient _activeConnectionsHubClient;
    private readonly ILogger<ConnectionPreviewViewModel> _logger;

    /// <summary>
    /// Fetched on the first selection and reused for every later SessionLogViewModel. While it is
    /// null, UpdateSessionLogs does nothing. It stays null after a failed fetch, so the next
    /// selection tries again.
    /// </summary>
    private ICollection<Employee>? _allEmployees;

    public ConnectionPreviewViewModel(
        CommandFactory commandFactory,
        IVaultItemApiService vaultItemApiService,
        ISessionLogApiService sessionLogApiService,
        IEmployeeApiService employeeApiService,
        IClipboardService clipboardService,
        IActionLogApiService actionLogApiService,
        IApiClient apiClient,
        IMessenger messenger,
        IViewModelFactory viewModelFactory,
        IDialogService dialogService,
        IToolsService toolsService,
        IFilesApiService filesApiService,
        IActiveConnectionsHubClient activeConnectionsHubClient,
        ILogger<ConnectionPreviewViewModel> logger)
    {
        _vaultItemApiService = vaultItemApiService;
        _sessionLogApiService = sessionLogApiService;
        _employeeApiService = employeeApiService;
        _clipboardService = clipboardService;
        _actionLogApiService = actionLogApiService;
        _apiClient = apiClient;
        _messenger = messenger;
        _viewModelFactory = viewModelFactory;
        _dialogService = dialogService;
        _toolsService = toolsService;
        _filesApiService = filesApiService;
        _activeConnectionsHubClient = activeConnectionsHubClient;
        _logger = logger;

        DisplayName = Texts.ConnectionPreviewViewModel_Title;

        // Each can-execute check reads CurrentItem, so which commands are available follows the
        // selected tree node.
        PropertiesCommand = commandFactory.Create(Properties, CanProperties);
        StartConnectionCommand = commandFactory.Create(StartConnection, CanStartConnection);
        StartRdpExternallyCommand = commandFactory.Create(StartRdpExternally, CanStartRdpExternally);
        CopyWindowsUsernameCommand = commandFactory.Create(CopyWindowsUsername, CanCopyWindowsUsername);
        CopyWindowsPasswordCommand = commandFactory.Create(CopyWindowsPassword, CanCopyWindowsPassword);

        // These two handlers and Clear are the only places where the preview state changes.
        _messenger.Register<SelectedNavigationItemChangedMessage>(this, OnSelectedNavigationItemChanged);
        _messenger.Register<ActiveConnectionsStateChangedMessage>(this, OnActiveConnectionsStateChanged);
    }

    public TreeItemViewModel? CurrentItem { get => GetValue<TreeItemViewModel?>(); private set => SetValue(value); }

    public ImageSource? Icon { get => GetValue<ImageSource?>(); private set => SetValue(value); }

    public string? Name { get => GetValue<string?>(); private set => SetValue(value); }

    public string? Description { get => GetValue<string?>(); private set => SetValue(value); }

    public SyviDorObservableCollection<Employee> ConnectedEmployees { get; } = new();

    public SyviDorObservableCollection<SessionLogViewModel> RecentSessionLogs { get; } = new();

    public Command PropertiesCommand { get; }
    private bool CanProperties() => CurrentItem != null;
    private async Task Properties()
    {
        if (CurrentItem?.Id is null)
        {
            return;
        }

        // The properties dialog is chosen by the concrete tree item subtype. Any other subtype
        // throws NotImplementedException instead of opening a dialog.
        Common.Screen viewModel =
            CurrentItem switch
            {
                ItemTreeItemViewModel => _viewModelFactory.CreateVaultItemPropertiesViewModel(CurrentItem.Id!),
                FolderTreeItemViewModel => _viewModelFactory.CreateVaultFolderPropertiesViewModel(CurrentItem.Id!),
                VaultTreeItemViewModel => _viewModelFactory.CreateVaultPropertiesViewModel(CurrentItem.Id!),
                _ => throw new NotImplementedException()
            };

        await _dialogService.ShowDialog(viewModel);
    }

    public Command StartConnectionCommand { get; }
    private bool CanStartConnection() => CurrentItem is ItemTreeItemViewModel;
    private async Task StartConnection()
    {
        if (CurrentItem?.Id is null)
        {
            return;
        }
        // The connection opens among the panels of the enclosing dashboard's parent vaults view.
        // Without a DashboardPanelViewModel ancestor, the command returns without doing anything.
        if (this.GetParent<DashboardPanelViewModel?>() is not { } dashboardPanel)
        {
            return;
        }
        await _toolsService.StartVaultItemConnection(dashboardPanel.ParentVaultsViewModel.Panels, CurrentItem.Id);
    }

    public Command StartRdpExternallyCommand { get; }
    private bool CanStartRdpExternally() => CurrentItem is ItemTreeItemViewModel { Type: VaultItemType.Rdp };
    private async Task StartRdpExternally()
    {
        if (CurrentItem?.Id is null)
        {
            return;
        }
        await _toolsService.StartRdpExternally(CurrentItem.Id);
    }

    public Command CopyWindowsUsernameCommand { get; }
    /// <summary>
    /// Offered only for Supremo and TeamViewer items, because only those credential types carry a
    /// Windows username.
    /// </summary>
    private bool CanCopyWindowsUsername() => CurrentItem is ItemTreeItemViewModel { Type: VaultItemType.Supremo } or ItemTreeItemViewModel { Type: VaultItemType.TeamViewer };
    private async Task CopyWindowsUsername()
    {
        if (CurrentItem?.Id is null)
        {
            return;
        }

        // Credentials are requested on every copy and are not kept on this view model.
        var credentials = await _vaultItemApiService.GetVaultItemCredentials(CurrentItem.Id, null);

        // The returned credential object must be Supremo or TeamViewer. Any other type throws, so
        // the item type and its stored credential type have to agree.
        var text = credentials switch
        {
            VaultItemSupremoCredentials supremoCredentials => supremoCredentials.WindowsUsername,
            VaultItemTeamViewerCredentials teamViewerCredentials => teamViewerCredentials.WindowsUsername,
            _ => throw new NotImplementedException()
        };

        await _clipboardService.SetText(text);
    }

    public Command CopyWindowsPasswordCommand { get; }
    /// <summary>
    /// The pattern `or` binds inside the is-test, so this reads as (Supremo or TeamViewer item)
    /// &amp;&amp; AccessPasswords right. A null user or null rights disables the command.
    /// </summary>
    private bool CanCopyWindowsPassword() =>
        CurrentItem is ItemTreeItemViewModel { Type: VaultItemType.Supremo } or ItemTreeItemViewModel { Type: VaultItemType.TeamViewer } &&
        _apiClient.CurrentUser?.Rights?.AccessPasswords == true;
    private async Task CopyWindowsPassword()
    {
        if (CurrentItem is null)
        {
            return;
        }

        // The action log is awaited before the credentials are read. A logging failure stops the
        // copy, and a later credential failure still leaves the log entry.
        await _actionLogApiService.CreateActionLog(ActionLogHelper.CopyWindowsPassword(CurrentItem.Id, CurrentItem.Name));

        var credentials = await _vaultItemApiService.GetVaultItemCredentials(CurrentItem.Id, null);

        var text = credentials switch
        {
            VaultItemSupremoCredentials supremoCredentials => supremoCredentials.WindowsPassword,
            VaultItemTeamViewerCredentials teamViewerCredentials => teamViewerCredentials.WindowsPassword,
            _ => throw new NotImplementedException()
        };

        await _clipboardService.SetText(text);
    }

    /// <summary>
    /// async void, as the messenger callback requires. LoadConnectionAsync catches and logs its own
    /// failures after the null check.
    /// </summary>
    private async void OnSelectedNavigationItemChanged(SelectedNavigationItemChangedMessage message)
    {
        await LoadConnectionAsync(message.SelectedItem);
    }

    /// <summary>
    /// Re-queries the item currently shown, whichever connection changed. If nothing is selected,
    /// it only empties the list.
    /// </summary>
    private async void OnActiveConnectionsStateChanged(ActiveConnectionsStateChangedMessage message)
    {
        try
        {
            await UpdateConnectedEmployees();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to update connected employees for vault item {VaultItemId}", CurrentItem?.Id);
        }
    }

    private async Task LoadConnectionAsync(TreeItemViewModel? selectedItem)
    {
        // A null selection, such as a deselected node, empties the pane without calling any
        // service.
        if (selectedItem is null)
        {
            Clear();
            return;
        }

        try
        {
            if (_allEmployees is null)
            {
                _allEmployees = await _employeeApiService.GetEmployees();
            }

            // CurrentItem is set before the two updates because both read it rather than taking
            // the item as a parameter.
            CurrentItem = selectedItem;
            Icon = VaultHelper.GetImage(selectedItem, _filesApiService);
            Name = selectedItem.Name;
            Description = selectedItem.Description;

            await UpdateConnectedEmployees();
            // Must run after the employee cache is filled, because it maps session log entries
            // against that list.
            await UpdateSessionLogs();
        }
        catch (Exception ex)
        {
            // A failure anywhere in the load (employee fetch, icon, hub query or session logs)
            // wipes the whole preview rather than leaving part of it filled.
            _logger.LogError(ex, "Failed to load connection preview for vault item {VaultItemId}", selectedItem.Id);
            Clear();
        }
    }

    private async Task UpdateConnectedEmployees()
    {
        if (CurrentItem?.Id is null)
        {
            ConnectedEmployees.Clear();
            return;
        }

        var employees = await _activeConnectionsHubClient.GetConnectedEmployees(CurrentItem.Id);

        // Replaces the bound collection's contents in place, so the view keeps the same collection
        // instance.
        ConnectedEmployees.ReplaceAllWith(employees);
    }

    private async Task UpdateSessionLogs()
    {
        if (_allEmployees is null)
        {
            return;
        }

        // Only connection items have session logs, fetched as the first page of 10 with no start
        // filter. Folders and vaults get an empty sequence, which clears the list.
        var items = CurrentItem switch
        {
            ItemTreeItemViewModel => (await _sessionLogApiService.GetSessionLogs(CurrentItem.Id, employeeId: null, page: 1, pageSize: 10)).items,
            _ => []
        };

        // Every entry is given the full employee list, from which the SessionLogViewModel builds
        // its display.
        RecentSessionLogs.ReplaceAllWith(items.Select(log => new SessionLogViewModel(log, _allEmployees)));
    }

    /// <summary>
    /// Shared by the no-selection path and the failed-load path. After it runs, every command's
    /// can-execute check returns false.
    /// </summary>
    private void Clear()
    {
        CurrentItem = null;
        Icon = null;
        Name = null;
        Description = null;
        ConnectedEmployees.Clear();
        RecentSessionLogs.Clear();
    }
}
