/*
 * Starts Supremo remote-support sessions, either ad hoc from a typed ID and credentials or from a
 * stored vault item. The vault-item route writes a session log, fetches the credentials and treats
 * an empty password as no credentials at all. StartSupremoProcess cleans the ID and then picks one
 * of three launch modes by which of password and OTP are present. Only the two non-OTP modes look
 * up the installed executable. Each successful start is followed by an action log, and a missing
 * ID or executable shows an error dialog instead of launching.
 */
using System.Diagnostics;
using System.Management;
using System.Text.RegularExpressions;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using System.IO;
using System.Linq;
using System.Windows;
using Microsoft.Extensions.Logging;

namespace SyviDor.Remote.Client.Services.Tools;

public class SupremoService : ISupremoService
{
    private readonly IDialogService _dialogService;
    private readonly IVaultItemApiService _vaultItemApiService;
    private readonly IActionLogApiService _actionLogApiService;
    private readonly ISessionLogApiService _sessionLogApiService;
    private readonly ILogger<SupremoService> _logger;

    public SupremoService(IDialogService dialogService,
        IVaultItemApiService vaultItemApiService,
        IActionLogApiService actionLogApiService,
        ISessionLogApiService sessionLogApiService,
        ILogger<SupremoService> logger)
    {
        _dialogService = dialogService;
        _vaultItemApiService = vaultItemApiService;
        _actionLogApiService = actionLogApiService;
        _sessionLogApiService = sessionLogApiService;
        _logger = logger;
    }

    public async Task StartAdHocSupremoSession(string supremoId, VaultItemSupremoCredentials credentials)
    {
        // The ad hoc route never writes a session log; null credentials or an empty ID only show
        // the dialog.
        if (credentials == null || string.IsNullOrEmpty(supremoId))
        {
            await _dialogService.ShowMessageBox(Texts.SupremoService_Error, Texts.SupremoService_NoIdError, MessageBoxImage.Error);
            return;
        }

        // No vault item is passed, so the action log records the typed ID.
        await StartSupremoProcess(supremoId, credentials.Password, null, credentials.SupremoOtp);
    }

    public async Task StartVaultItemSupremoSession(VaultItemSupremo vaultItemSupremo)
    {
        if (string.IsNullOrEmpty(vaultItemSupremo.SupremoID))
        {
            await _dialogService.ShowMessageBox(Texts.SupremoService_Error, Texts.SupremoService_NoIdError, MessageBoxImage.Error);
            return;
        }

        // This runs only after the ID check, so an item without a Supremo ID produces no session
        // log.
        await CreateSessionLog(vaultItemSupremo);

        // An empty password turns the whole credentials object into null. That also drops
        // SupremoOtp, so such an item always launches in the default mode.
        async Task<VaultItemSupremoCredentials?> GetCredentials()
        {
            // The cast throws InvalidCastException if the server returns another credential type.
            var c = (VaultItemSupremoCredentials)(await _vaultItemApiService.GetVaultItemCredentials(vaultItemSupremo.Id));
            return string.IsNullOrEmpty(c.Password) ? null : c;
        }

        var credentials = await GetCredentials();

        await StartSupremoProcess(vaultItemSupremo.SupremoID, credentials?.Password, vaultItemSupremo, credentials?.SupremoOtp);
    }

    private async Task StartSupremoProcess(string supremoId, string? password = null, VaultItemSupremo? vaultItemSupremo = null, string? supremoOtp = null)
    {
        // The cleaned ID is used to launch, while the action logs receive the raw supremoId.
        var cleanedUpSupremoId = CleanUpSupremoIdIfNeeded(supremoId);

        //default
        if (string.IsNullOrEmpty(password) && string.IsNullOrWhiteSpace(supremoOtp))
        {
            // This is the default mode, used when there is no password and the OTP is blank. The
            // executable is looked up on each call and started with the ID as its only argument.
            var supremoExecutablePath = GetSupremoExecutablePath();

            if (string.IsNullOrEmpty(supremoExecutablePath))
            {
                await ShowSupremoNotFoundMessageAndOpenURL();
                return;
            }

            using var process = new Process();

            process.StartInfo = new ProcessStartInfo
            {
                FileName = supremoExecutablePath,
                ArgumentList = { cleanedUpSupremoId },
                UseShellExecute = true,
                CreateNoWindow = true
            };
            process.Start();

            await CreateActionLog(supremoId, vaultItemSupremo);
        }
        //password
        else if (!string.IsNullOrEmpty(password) && string.IsNullOrWhiteSpace(supremoOtp))
        {
            // This is the password mode, used when the password is non-empty and the OTP is blank.
            // The password is passed as the second command-line argument after the ID.
            var supremoExecutablePath = GetSupremoExecutablePath();
            
            if (string.IsNullOrEmpty(supremoExecutablePath))
            {
                await ShowSupremoNotFoundMessageAndOpenURL();
                return;
            }

            using var process = new Process();
            
            process.StartInfo = new ProcessStartInfo
            {
                FileName = supremoExecutablePath,
                ArgumentList = { cleanedUpSupremoId, password },
                UseShellExecute = true
            };
            process.Start();

            await CreateActionLog(supremoId, vaultItemSupremo);
        }
        //OTP
        else if (!string.IsNullOrWhiteSpace(supremoOtp))
        {
            // This is the OTP mode, taken whenever the OTP is non-blank, whatever the password. No
            // executable lookup happens here. A supremo: URI is handed to the shell, so whichever
            // program is registered for that scheme handles it.
            using var process = new Process();

            process.StartInfo = new ProcessStartInfo
            {
                FileName = $"supremo://{cleanedUpSupremoId}?otp={supremoOtp}",
                UseShellExecute = true,
                CreateNoWindow = true
            };
            process.Start();

            await CreateActionLog(supremoId, vaultItemSupremo);
        }
    }

    private async Task CreateSessionLog(VaultItemSupremo vaultItemSupremo)
    {
        try
        {
            await _sessionLogApiService.CreateSessionLog(new CreateSessionLog { VaultItemId = vaultItemSupremo.Id });
        }
        catch (Exception e)
        {
            // The warning is logged and the launch continues, the same as in the other tool
            // services.
            _logger.LogWarning(e, "Failed to create session log for Supremo vault item {VaultItemId}. Connection will proceed normally.", vaultItemSupremo.Id);
        }
    }

    #region Private Methods

    /// <summary>
    /// The lookup order is two fixed install paths, then the file of the first running Supremo
    /// process, then the WMI entry of the Windows service. It returns null when none of these
    /// yields a path.
    /// </summary>
    internal static string? GetSupremoExecutablePath()
    {
        string[] possibleInstallationPaths =
        {
            @"C:\Program Files (x86)\Supremo\Supremo.exe", // example: 32-Bit in 64-Bit
            @"C:\Program Files\Supremo\Supremo.exe"         // example: 64-Bit in 64-Bit
        };

        foreach (var installationPath in possibleInstallationPaths)
        {
            if (File.Exists(installationPath))
                return installationPath;
        }

        var processes = Process.GetProcessesByName("Supremo");

        if (processes.Length > 0)
        {
            // MainModule can be null, and a blank result falls through to the service lookup.
            string? processPath;
            try
            {
                processPath = processes.First().MainModule?.FileName;
            }
            finally
            {
                foreach (var p in processes)
                    p.Dispose();
            }

            if (!string.IsNullOrWhiteSpace(processPath))
                return processPath;
        }

        // Alternative way to get the service's path
        using var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Service Where Name = 'SupremoService'");
        // Win32_Service.PathName is the service's command line, not only the file path.
        using var services = searcher.Get();

        if (services.Count > 0)
        {
            foreach (var service in services)
            {
                // Splitting on double quotes and taking element 1 gives the text inside the first
                // pair of quotes. For example, "C:\S\Supremo.exe" -x gives C:\S\Supremo.exe. Only
                // the first service found is used.
                var updateFaceRootDir = (service["PathName"] as string)?
                        .Split('\"')[1];
                return updateFaceRootDir;
            }
        }

        return null;
    }

    /// <summary>
    /// The regex accepts 7 to 9 digits split as 1–3, 3 and 3, with optional whitespace between the
    /// groups, after trimming. Input that does not match is returned unchanged and untrimmed.
    /// </summary>
    internal static string CleanUpSupremoIdIfNeeded(string supremoIdToCleanup)
    {
        Match match;

        match = Regex.Match(input: supremoIdToCleanup.Trim(), pattern: @"^(\d{1,3})\s*(\d{3})\s*(\d{3})$");

        if (!match.Success)
            return supremoIdToCleanup;

        // create contiginous string from the matched groups
        var cleanedUp = match.Groups[1].Value + match.Groups[2].Value + match.Groups[3].Value;

        // pad left to 9 digits
        cleanedUp = cleanedUp.PadLeft(totalWidth: 9, paddingChar: '0');

        // Example: "12 345 678" becomes "12345678" and then "012345678"; "1234567" is split
        // 1/234/567 and padded to "001234567".
        return cleanedUp;
    }

    /// <summary>
    /// Despite the name, this only shows the not-found error dialog.
    /// </summary>
    private async Task ShowSupremoNotFoundMessageAndOpenURL()
    {
        await _dialogService.ShowMessageBox(Texts.SupremoService_Error, Texts.SupremoService_NotFoundError, MessageBoxImage.Error);
    }

    private async Task CreateActionLog(string supremoId, VaultItemSupremo? vaultItemSupremo)
    {
        // The vault item's stored ID is preferred; without an item, the raw uncleaned supremoId is
        // logged.
        await _actionLogApiService.CreateActionLog(ActionLogHelper.SupremoConnected(vaultItemSupremo?.SupremoID ?? supremoId, vaultItemSupremo));
    }
    #endregion
}
