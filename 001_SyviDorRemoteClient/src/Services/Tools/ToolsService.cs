/*
 * Runs the user's tool actions: ping, shell-opened links, folders and files, and the opening of
 * connections. Stored entries are loaded by id through the vault item API. Each entry is then
 * routed by its runtime type, either to the remote-support tool services or into the tabbed panel
 * group. In the panel group, an already open tab for the same item is reactivated instead of
 * duplicated, and items inside a folder are nested under a group tab for that folder. One-off
 * connections take their host and credentials from a dialog instead of the API. The external RDP
 * path writes a short-lived connection file, hands it to the system client and deletes it
 * afterwards.
 */
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.Views.Vaults;
using SyviDor.Remote.Client.Views.Vaults.Dialogs;
using SyviDor.Remote.Client.Views.Vaults.Panels;
using SyviDor.Remote.Shared.Helpers;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace SyviDor.Remote.Client.Services.Tools;

/// <summary>
/// Supports the user with tool stuff like checking if the host is online, opening different tools, ...
/// </summary>
public class ToolsService : IToolsService
{
    /// <summary>
    /// These collaborators are injected once by the constructor, and the service keeps no other
    /// state, so each method works only through them and its arguments.
    /// </summary>
    private readonly ITeamViewerService _teamViewerService;
    private readonly ISupremoService _supremoService;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IDialogService _dialogService;
    private readonly IAdditionalAppService _additionalAppService;
    private readonly IVaultItemApiService _vaultItemApiService;
    private readonly IVaultFolderApiService _vaultFolderApiService;
    private readonly ILogger<ToolsService> _logger;

    public ToolsService(ITeamViewerService teamViewerService, ISupremoService supremoService, IViewModelFactory viewModelFactory, IDialogService dialogService, IAdditionalAppService additionalAppService, IVaultItemApiService vaultItemApiService, IVaultFolderApiService vaultFolderApiService, ILogger<ToolsService> logger)
    {
        _teamViewerService = teamViewerService;
        _supremoService = supremoService;
        _viewModelFactory = viewModelFactory;
        _dialogService = dialogService;
        _additionalAppService = additionalAppService;
        _vaultItemApiService = vaultItemApiService;
        _vaultFolderApiService = vaultFolderApiService;
        _logger = logger;
    }

    #region Standard Tools

    /// <summary>
    /// A blank or whitespace host returns silently. With UseShellExecute, ping runs in its own
    /// console window, and -t keeps it pinging until the user closes that window. This method
    /// returns as soon as the process has started and never waits for it.
    /// </summary>
    public async Task Ping(string host)
    {
        if (string.IsNullOrWhiteSpace(host))
            return;

        var processInfo = new ProcessStartInfo
        {
            FileName = "ping",
            Arguments = host + " -t",
            UseShellExecute = true
        };

        var process = Process.Start(processInfo);

        // Process.Start can return null when no new process was started; that case is reported
        // with a localized message instead of passing silently.
        if (process is null)
            throw new InvalidOperationException(Texts.ToolsService_PingError);

        await Task.CompletedTask;
    }

    /// <summary>
    /// These link methods hand a fixed address to the shell, which opens it with the registered
    /// handler. They return a completed task only so they fit the asynchronous interface.
    /// </summary>
    public Task ShowReleaseNotes()
    {
        Process.Start(new ProcessStartInfo(SyviDorUrls.ReleaseNotes) { UseShellExecute = true });
        return Task.CompletedTask;
    }

    public Task ShowRoadmap()
    {
        Process.Start(new ProcessStartInfo(SyviDorUrls.Roadmap) { UseShellExecute = true });
        return Task.CompletedTask;
    }

    public Task ShowHelp()
    {
        Process.Start(new ProcessStartInfo(SyviDorUrls.Help) { UseShellExecute = true });
        return Task.CompletedTask;
    }

    public Task MakeFeatureRequest()
    {
        Process.Start(new ProcessStartInfo(SyviDorUrls.FeatureRequest) { UseShellExecute = true });
        return Task.CompletedTask;
    }

    public Task ReportBug()
    {
        Process.Start(new ProcessStartInfo(SyviDorUrls.BugReport) { UseShellExecute = true });
        return Task.CompletedTask;
    }

    /// <summary>
    /// The caller's URL or folder path goes to the shell exactly as given, with no blank check
    /// here, unlike Ping.
    /// </summary>
    public Task OpenUrl(string url)
    {
        Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        return Task.CompletedTask;
    }

    public Task OpenDirectory(string directory)
    {
        Process.Start(new ProcessStartInfo(directory) { UseShellExecute = true });
        return Task.CompletedTask;
    }

    public Task OpenExplorerWithFile(string filePath)
    {
        // Explorer's /select switch opens the containing folder with the file highlighted. The
        // quotes keep a path with spaces as one argument.
        Process.Start("explorer.exe", $"/select,\"{filePath}\"");
        return Task.CompletedTask;
    }

    #endregion

    #region Connections

    /// <summary>
    /// A null panel or blank id returns before anything is loaded. The item is fetched first, and
    /// its runtime type then picks the route: remote-support tool items and additional apps start
    /// outside the tab panels, while RDP, SSH, VNC, website and file-browser items become tabs
    /// through SetConnectionPanel.
    /// </summary>
    public async Task StartVaultItemConnection(ScreenGroup<PanelViewModel>? panel, string itemId)
    {
        if (panel == null || string.IsNullOrWhiteSpace(itemId))
            return;

        #region Load Vault Item

        var vaultItemWithPermissions = await _vaultItemApiService.GetVaultItem(itemId);
        // Only the first tuple element, the item itself, is used here.
        var vaultItem = vaultItemWithPermissions.Item1;

        #endregion

        switch (vaultItem)
        {
            case VaultItemTeamViewer viewer:
                await _teamViewerService.StartVaultItemTeamViewerSession(viewer);
                break;
            case VaultItemSupremo supremo:
                await _supremoService.StartVaultItemSupremoSession(supremo);
                break;
            case VaultItemAdditionalApp additionalApp:
                await _additionalAppService.StartVaultItemAdditionalApp(additionalApp);
                break;
            case VaultItemRdp or VaultItemSsh or VaultItemVnc or VaultItemWebsite or VaultItemFileBrowser:
                await SetConnectionPanel(vaultItem, panel);
                break;
            default:
                // Any other item subtype throws with its type name instead of silently doing
                // nothing.
                throw new InvalidOperationException("Invalid vault item type: " + vaultItem.GetType().Name);
        }
    }

    /// <summary>
    /// The dialog must be confirmed, since the is-not-true test treats both false and null as
    /// cancel. The chosen Type then selects which tuple property of the dialog view model supplies
    /// host and credentials. Every element is read with ?. so a missing tuple passes nulls to the
    /// factory instead of throwing. Panels made here get null as their first argument and are
    /// always added at root level, never under a folder group.
    /// </summary>
    public async Task StartAdHocConnection(ScreenGroup<PanelViewModel>? panel)
    {
        if (panel == null)
            return;

        var dialogViewModel = _viewModelFactory.CreateAdHocConnectionViewModel();
        var dialogResult = await _dialogService.ShowDialog(dialogViewModel);

        if (dialogResult is not true)
            return;

        switch (dialogViewModel.Type)
        {
            case VaultItemType.TeamViewer:
                await _teamViewerService.StartAdHocTeamViewerSession(dialogViewModel.TeamViewerIdAndCredentials?.Item1,
                    dialogViewModel.TeamViewerIdAndCredentials?.Item2);
                break;
            case VaultItemType.Supremo:
                await _supremoService.StartAdHocSupremoSession(dialogViewModel.SupremoIdAndCredentials?.Item1,
                    dialogViewModel.SupremoIdAndCredentials?.Item2);
                break;
            case VaultItemType.Rdp:
                var rdpPanel = _viewModelFactory.CreateRdpConnectionPanelViewModel(null, dialogViewModel.RdpHostAndCredentials?.Item1,
                    dialogViewModel.RdpHostAndCredentials?.Item2);
                await panel.AddItemAndActivate(rdpPanel);
                break;
            case VaultItemType.Ssh:
                var sshPanel = _viewModelFactory.CreateSshConnectionPanelViewModel(null, dialogViewModel.SshHostAndCredentials?.Item1,
                    dialogViewModel.SshHostAndCredentials?.Item2, dialogViewModel.SshHostAndCredentials?.Item3,
                    dialogViewModel.SshHostAndCredentials?.Item4, dialogViewModel.SshHostAndCredentials?.Item5);
                await panel.AddItemAndActivate(sshPanel);
                break;
            case VaultItemType.Vnc:
                var vncPanel = _viewModelFactory.CreateVncConnectionPanelViewModel(null, dialogViewModel.VncHostAndCredentials?.Item1,
                    dialogViewModel.VncHostAndCredentials?.Item2, dialogViewModel.VncHostAndCredentials?.Item3);
                await panel.AddItemAndActivate(vncPanel);
                break;
            case VaultItemType.Website:
                var websitePanel = _viewModelFactory.CreateWebsiteConnectionPanelViewModel(null,
                    dialogViewModel.WebsiteUrlAndCredentials?.Item1,
                    dialogViewModel.WebsiteUrlAndCredentials?.Item2, dialogViewModel.WebsiteUrlAndCredentials?.Item3,
                    dialogViewModel.WebsiteUrlAndCredentials?.Item4);
                await panel.AddItemAndActivate(websitePanel);
                break;
            case VaultItemType.FileBrowser:
                var fileBrowserPanel = _viewModelFactory.CreateFileBrowserConnectionPanelViewModel(
                    null,
                    dialogViewModel.FileBrowserHostAndCredentials?.Item1,
                    dialogViewModel.FileBrowserHostAndCredentials?.Item2,
                    dialogViewModel.FileBrowserHostAndCredentials?.Item4,
                    dialogViewModel.FileBrowserHostAndCredentials?.Item3,
                    dialogViewModel.FileBrowserHostAndCredentials?.Item5);
                await panel.AddItemAndActivate(fileBrowserPanel);
                break;
            default:
                throw new InvalidOperationException($"Invalid vault item type: {dialogViewModel.Type}");
        }
    }

    /// <summary>
    /// Starts an RDP connection using the native mstsc.exe client.
    /// Generates a temporary .rdp file with embedded credentials, launches mstsc, and deletes the file
    /// after the client has had time to read it.
    /// </summary>
    public async Task StartRdpExternally(string itemId)
    {
        if (string.IsNullOrWhiteSpace(itemId))
            return;

        var vaultItemWithPermissions = await _vaultItemApiService.GetVaultItem(itemId);
        var vaultItem = vaultItemWithPermissions.Item1;

        // Only RDP items can go to the system client; any other type throws with its actual type
        // name.
        if (vaultItem is not VaultItemRdp rdpItem)
            throw new InvalidOperationException("Item is not an RDP connection: " + vaultItem.GetType().Name);

        var host = rdpItem.Host;
        if (string.IsNullOrWhiteSpace(host))
            throw new ErrorMessageException(Texts.ToolsService_StartRdpExternally_NoHost);

        // A missing port falls back to the shared RDP default.
        var port = rdpItem.Port ?? RdpHelper.Defaults.Port;

        // Credentials come from a separate call and are cast directly, so a credentials object of
        // another type throws InvalidCastException before any file is written.
        var credentials = (VaultItemRdpCredentials)await _vaultItemApiService.GetVaultItemCredentials(itemId);

        var rdpContent = RdpFileGenerator.Generate(host, port, credentials.Username, credentials.Password);

        // Random file name in the user's temp folder.
        // Even if Delete fails (mstsc still holds the file), the unique name prevents collisions.
        var tempFile = Path.Combine(Path.GetTempPath(), $"EasyConnect_{Guid.NewGuid()}.rdp");

        try
        {
            // UTF8Encoding(false) writes no byte-order mark, so the file begins directly with the
            // full address line.
            await File.WriteAllTextAsync(tempFile, rdpContent, new System.Text.UTF8Encoding(false));

            var processInfo = new ProcessStartInfo
            {
                FileName = "mstsc",
                Arguments = $"\"{tempFile}\"",
                UseShellExecute = true
            };

            // If no process comes back, the exception still passes through the finally block, so
            // the file is removed on this path too.
            var process = Process.Start(processInfo);
            if (process is null)
                throw new InvalidOperationException("Failed to start mstsc.exe");

            // Give mstsc time to read the file before it gets deleted.
            await Task.Delay(2000);
        }
        finally
        {
            // The finally block runs after the delay and after any failure while writing or
            // launching, so removal is tried on every path. A failed delete is swallowed, so it
            // never hides an earlier exception or turns a successful launch into an error.
            try
            {
                if (File.Exists(tempFile))
                    File.Delete(tempFile);
            }
            catch
            {
                // The file may still be in use; it is left behind in the temp folder.
            }
        }
    }

    /// <summary>
    /// An already open tab for the item takes priority and is simply brought forward. Otherwise the
    /// item's folder is resolved to its group folder and display path, and the new tab is placed
    /// inside a matching group tab, or at root level when there is no folder.
    /// </summary>
    private async Task SetConnectionPanel(VaultItem vaultItem, ScreenGroup<PanelViewModel> panel)
    {
        var (existingPanel, existingPanelGroup) = FindExistingConnectionPanel(panel, vaultItem.Id);
        if (existingPanel is not null)
        {
            if (existingPanelGroup is not null)
            {
                // The order matters: the group tab is activated first so that it is showing, and
                // only then is the connection tab selected inside it.
                await panel.ActivateItem(existingPanelGroup);
                await existingPanelGroup.Panels.ActivateItem(existingPanel);
            }
            else
            {
                await panel.ActivateItem(existingPanel);
            }

            return;
        }

        VaultFolderWithGroupableParents? folderWithParents = null;
        if (!string.IsNullOrWhiteSpace(vaultItem.VaultFolderId))
        {
            try
            {
                folderWithParents = await _vaultFolderApiService.GetGroupParentFolder(vaultItem.VaultFolderId);
            }
            catch (Exception ex)
            {
                // A failed lookup is only logged. folderWithParents stays null, so the item opens
                // as an ungrouped root-level tab instead of the connection failing.
                _logger.LogError(ex, "Failed to get group parent folder");
            }
        }

        if (folderWithParents?.Folder is not null)
        {
            // A group tab is reused only when both the folder id and the display path match, so
            // the same folder under a different display path gets its own group.
            var existingGroupPanel = panel.Items.OfType<GroupPanelViewModel>()
                .FirstOrDefault(f => f.VaultFolder.Id == folderWithParents.Folder?.Id && f.DisplayName == folderWithParents.DisplayPath);
            if (existingGroupPanel is null)
            {
                existingGroupPanel = _viewModelFactory.CreateGroupPanelViewModel(folderWithParents.Folder, folderWithParents.DisplayPath);

                // A new group is added and activated before the connection tab is put into it.
                await panel.AddItemAndActivate(existingGroupPanel);
            }
            else
            {
                await panel.ActivateItem(existingGroupPanel);
            }

            var connectionPanel = _viewModelFactory.CreateVaultItemConnectionPanelViewModel(vaultItem);
            await existingGroupPanel.AddConnectionPanel(connectionPanel);
        }
        else
        {
            // Items without a folder, or whose folder could not be resolved, open as plain
            // root-level tabs.
            var connectionPanel = _viewModelFactory.CreateVaultItemConnectionPanelViewModel(vaultItem);
            await panel.AddItemAndActivate(connectionPanel);
        }
    }

    /// <summary>
    /// The search goes one level deep: first the root-level connection tabs, then the tabs inside
    /// each group tab. The first match wins, and its group is returned with it so the caller can
    /// activate both. A blank id returns (null, null), so such items always get a new tab.
    /// </summary>
    private static (VaultItemConnectionPanelViewModel? connectionPanel, GroupPanelViewModel? groupPanel) FindExistingConnectionPanel(ScreenGroup<PanelViewModel> panel, string vaultItemId)
    {
        if (string.IsNullOrWhiteSpace(vaultItemId))
            return (null, null);

        // Search in root level panels
        var existingPanel = panel.Items.OfType<VaultItemConnectionPanelViewModel>()
            .FirstOrDefault(p => p.GetVaultItem()?.Id == vaultItemId);
        if (existingPanel is not null)
            return (existingPanel, null);

        // Search in grouped panels
        foreach (var groupPanel in panel.Items.OfType<GroupPanelViewModel>())
        {
            existingPanel = groupPanel.Panels.Items.OfType<VaultItemConnectionPanelViewModel>()
                .FirstOrDefault(p => p.GetVaultItem()?.Id == vaultItemId);
            if (existingPanel is not null)
                return (existingPanel, groupPanel);
        }

        return (null, null);
    }

    #endregion
}
