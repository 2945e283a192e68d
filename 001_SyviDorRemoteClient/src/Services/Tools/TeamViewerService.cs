/*
 * Starts TeamViewer sessions, either ad hoc from a typed ID and credentials or from a stored vault
 * item. The vault-item route first writes a session log, whose failure is only logged, then
 * fetches the credentials and treats an empty password as none. Without a password the session
 * opens TeamViewer's web start URL through the shell. With a password the locally installed
 * executable runs with the ID and the password. Each successful start is followed by an action
 * log.
 */
using System.Diagnostics;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using System.IO;
using System.Windows;
using Microsoft.Extensions.Logging;

namespace SyviDor.Remote.Client.Services.Tools;

public class TeamViewerService : ITeamViewerService
{
    private readonly IDialogService _dialogService;
    private readonly IVaultItemApiService _vaultItemApiService;
    private readonly IActionLogApiService _actionLogApiService;
    private readonly ISessionLogApiService _sessionLogApiService;
    private readonly ILogger<TeamViewerService> _logger;

    public TeamViewerService(IDialogService dialogService,
        IVaultItemApiService vaultItemApiService,
        IActionLogApiService actionLogApiService,
        ISessionLogApiService sessionLogApiService,
        ILogger<TeamViewerService> logger)
    {
        _dialogService = dialogService;
        _vaultItemApiService = vaultItemApiService;
        _actionLogApiService = actionLogApiService;
        _sessionLogApiService = sessionLogApiService;
        _logger = logger;
    }

    public async Task StartAdHocTeamViewerSession(string teamViewerId, VaultItemTeamViewerCredentials credentials)
    {
        // The ad hoc route writes no session log, and its action log records the typed ID because
        // no vault item is passed.
        if (credentials == null || string.IsNullOrEmpty(teamViewerId))
        {
            await _dialogService.ShowMessageBox(Texts.TeamViewerService_Error, Texts.TeamViewerService_NoIdAvailable, MessageBoxImage.Error);
            return;
        }

        await StartTeamViewerProcess(teamViewerId, credentials.Password);
    }

    public async Task StartVaultItemTeamViewerSession(VaultItemTeamViewer vaultItemTeamViewer)
    {
        if (string.IsNullOrEmpty(vaultItemTeamViewer.TeamViewerID))
        {
            await _dialogService.ShowMessageBox(Texts.TeamViewerService_Error, Texts.TeamViewerService_NoIdAvailable, MessageBoxImage.Error);
            return;
        }

        // This runs only after the ID check, so an item without a TeamViewer ID produces no
        // session log.
        await CreateSessionLog(vaultItemTeamViewer);

        // An empty stored password maps to null, which later selects the web route.
        async Task<VaultItemTeamViewerCredentials?> GetCredentials()
        {
            // The cast throws InvalidCastException if the server returns another credential type.
            var c = (VaultItemTeamViewerCredentials)(await _vaultItemApiService.GetVaultItemCredentials(vaultItemTeamViewer.Id));
            return string.IsNullOrEmpty(c.Password) ? null : c;
        }

        var credentials = await GetCredentials();

        await StartTeamViewerProcess(vaultItemTeamViewer.TeamViewerID, credentials?.Password, vaultItemTeamViewer);
    }

    private async Task StartTeamViewerProcess(string? teamViewerId = null, string? password = null, VaultItemTeamViewer? vaultItemTeamViewer = null)
    {
        // A null, empty or whitespace-only password takes the web route. That route receives the
        // password but does not put it in the URL.
        if (string.IsNullOrWhiteSpace(password))
            await StartTeamViewerByWeb(teamViewerId, password, vaultItemTeamViewer);

        else
            await StartTeamViewerByApp(teamViewerId, password, vaultItemTeamViewer);
    }

    private async Task CreateSessionLog(VaultItemTeamViewer vaultItemTeamViewer)
    {
        try
        {
            await _sessionLogApiService.CreateSessionLog(new CreateSessionLog { VaultItemId = vaultItemTeamViewer.Id });
        }
        catch (Exception e)
        {
            _logger.LogWarning(e, "Failed to create session log for TeamViewer vault item {VaultItemId}. Connection will proceed normally.", vaultItemTeamViewer.Id);
        }
    }

    #region Private Methods
    /// <summary>
    /// This checks only the two fixed install paths, with no process or service lookup as the
    /// Supremo lookup has. It returns string.Empty, not null, when nothing is found.
    /// </summary>
    internal static string GetTeamViewerExecutablePath()
    {
        string[] possibleInstallationPaths =
        {
            @"C:\Program Files (x86)\TeamViewer\TeamViewer.exe", // example: 32-Bit in 64-Bit
            @"C:\Program Files\TeamViewer\TeamViewer.exe"         // example: 64-Bit in 64-Bit
        };

        foreach (var installationPath in possibleInstallationPaths)
        {
            if (File.Exists(installationPath))
                return installationPath;
        }

        return string.Empty;
    }

    private async Task StartTeamViewerByApp(string? teamViewerId = null, string? password = null, VaultItemTeamViewer? vaultItemTeamViewer = null)
    {
        var executablePath = GetTeamViewerExecutablePath();

        if (string.IsNullOrEmpty(executablePath))
        {
            await ShowTeamViewerNotFoundMessageAndOpenURL();
            return;
        }

        // The null-forgiving operator relies on both public entry points rejecting an empty ID.
        // Spaces are stripped, so "123 456 789" becomes "123456789".
        teamViewerId = teamViewerId!.Replace(" ", string.Empty);

        using var process = new Process();
        
        // The password is non-blank here, because StartTeamViewerProcess sends only non-blank
        // passwords to this method.
        process.StartInfo = new ProcessStartInfo
        {
            FileName = executablePath,
            ArgumentList = { "-i", teamViewerId, "--Password", password! },
            UseShellExecute = true
        };
        process.Start();

        // The action log receives the space-stripped ID when no vault item is given.
        await CreateActionLog(teamViewerId, vaultItemTeamViewer);
    }

    private async Task StartTeamViewerByWeb(string? teamViewerId = null, string? password = null, VaultItemTeamViewer? vaultItemTeamViewer = null)
    {
        // The ID goes into the URL exactly as given, spaces included, and the default URL handler
        // opens it.
        using var process = new Process();
        
        process.StartInfo = new ProcessStartInfo
        {
            FileName = $"https://start.teamviewer.com/device/{teamViewerId}/authorization/password/mode/control",
            UseShellExecute = true
        };
        process.Start();

        await CreateActionLog(teamViewerId, vaultItemTeamViewer);
    }

    /// <summary>
    /// Despite the name, this only shows the not-found error dialog.
    /// </summary>
    private async Task ShowTeamViewerNotFoundMessageAndOpenURL()
    {
        await _dialogService.ShowMessageBox(Texts.TeamViewerService_Error, Texts.TeamViewerService_NotFoundError, MessageBoxImage.Error);
    }

    private async Task CreateActionLog(string? teamViewerId, VaultItemTeamViewer? vaultItemTeamViewer)
    {
        // The vault item's stored TeamViewer ID is preferred; otherwise the passed ID is logged,
        // which may be null.
        await _actionLogApiService.CreateActionLog(ActionLogHelper.TeamViewerConnected(vaultItemTeamViewer?.TeamViewerID ?? teamViewerId, vaultItemTeamViewer));
    }
    #endregion
}
