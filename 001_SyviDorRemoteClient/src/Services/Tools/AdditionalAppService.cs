/*
 * Launches an admin-configured program for a vault item. It first records a session log, then
 * fetches the item's credentials and the app definition from the server. It checks that the
 * executable path stored in the credentials exists and starts it through the shell with the stored
 * arguments. It then records a "connected" action log. A failed session log only produces a
 * warning, but errors from fetching, the file check, the start or the action log reach the caller.
 */
using System.Diagnostics;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Shared.Extensions;
using System.IO;
using Microsoft.Extensions.Logging;

namespace SyviDor.Remote.Client.Services.Tools;

public class AdditionalAppService : IAdditionalAppService
{
    private readonly IVaultItemApiService _vaultItemApiService;
    private readonly IAdditionalAppApiService _additionalAppApiService;
    private readonly IActionLogApiService _actionLogApiService;
    private readonly ISessionLogApiService _sessionLogApiService;
    private readonly ILogger<AdditionalAppService> _logger;

    public AdditionalAppService(IVaultItemApiService vaultItemApiService,
            IAdditionalAppApiService additionalAppApiService,
            IActionLogApiService actionLogApiService,
            ISessionLogApiService sessionLogApiService,
            ILogger<AdditionalAppService> logger)
    {
        _vaultItemApiService = vaultItemApiService;
        _additionalAppApiService = additionalAppApiService;
        _actionLogApiService = actionLogApiService;
        _sessionLogApiService = sessionLogApiService;
        _logger = logger;
    }

    public async Task StartVaultItemAdditionalApp(VaultItemAdditionalApp vaultItem)
    {
        // The session log is written before anything else, so a launch that later fails can still
        // leave a session log behind.
        await CreateSessionLog(vaultItem);

        // The cast assumes the server returns the additional-app credential type for this item id;
        // any other type throws InvalidCastException here.
        var credentials = (VaultItemAdditionalAppCredentials)(await _vaultItemApiService.GetVaultItemCredentials(vaultItem.Id));
        // The app definition is only used for its Name in the missing-file message.
        var additionalApp = await _additionalAppApiService.GetAdditionalApp(vaultItem.AdditionalAppId);

        // When the file is missing, no process starts and no action log is written; the caller
        // gets the formatted localized text with the item name, app name and path.
        if(!File.Exists(credentials.AdditionalAppFilePath))
            throw new ErrorMessageException(Texts.AdditionalAppService_ExeNotFound.Format(vaultItem.Name, additionalApp.Name, credentials.AdditionalAppFilePath));

        using var process = new Process();

        process.StartInfo = new ProcessStartInfo
        {
            FileName = credentials.AdditionalAppFilePath,
            Arguments = credentials.Args,
            UseShellExecute = true
        };
        // With UseShellExecute the program is handed to the shell, and disposing the Process
        // object at the end of the method does not stop it.
        process.Start();

        // The action log is written only after Start returns; if Start throws, the action log is
        // skipped.
        await CreateConnectedLog(vaultItem);
    }

    private async Task CreateConnectedLog(VaultItemAdditionalApp vaultItem)
    { 
        await _actionLogApiService.CreateActionLog(ActionLogHelper.AdditionalAppConnected(vaultItem));
    }

    private async Task CreateSessionLog(VaultItemAdditionalApp vaultItem)
    {
        try
        {
            await _sessionLogApiService.CreateSessionLog(new CreateSessionLog { VaultItemId = vaultItem.Id });
        }
        catch (Exception e)
        {
            // The exception is swallowed on purpose so that a server-side logging failure does not
            // block the connection.
            _logger.LogWarning(e, "Failed to create session log for additional app vault item {VaultItemId}. Connection will proceed normally.", vaultItem.Id);
        }
    }
}
