/*
 * Writes a Windows shortcut file to the user's desktop that starts the running executable with
 * connect arguments for one vault item. The shell link is built through COM interfaces and saved
 * via IPersistFile. Any failure along the way is logged and rethrown as an
 * InvalidOperationException whose localized message names the item.
 */
namespace SyviDor.Remote.Client.Services.DesktopShortcuts;

using Microsoft.Extensions.Logging;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Shared.Extensions;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.UI.Shell;

/// <summary>
/// Service for creating desktop shortcuts for connections
/// </summary>
public class DesktopShortcutService : IDesktopShortcutService
{
    private readonly ILogger<DesktopShortcutService> logger;

    public DesktopShortcutService(ILogger<DesktopShortcutService> logger)
    {
        this.logger = logger;
    }

    /// <summary>
    /// Runs synchronously and returns a completed task. The id is wrapped in quotes so it stays one
    /// command-line argument: an id X gives the arguments connect "X".
    /// </summary>
    public Task CreateDesktopShortcut(VaultItem vaultItem)
    {
        try
        {
            // Create ShellLink COM object using Windows API 
            var shellLink = (IShellLinkW)new ShellLink();
            
            // Get current executable path - handle nullable properly
            var currentPath = Process.GetCurrentProcess().MainModule?.FileName;
            // MainModule can be null, and without a file name there is no target for the shortcut.
            if (currentPath == null)
            {
                throw new InvalidOperationException("Could not determine executable path");
            }

            var exePath = currentPath;
            shellLink.SetPath(exePath);
            
            // Set the command line arguments to connect to this vault item
            shellLink.SetArguments($"connect \"{vaultItem.Id}\"");
            
            // Set description (tooltip)
            shellLink.SetDescription(Texts.DesktopShortcutService_CreateShortcutFile_Description.Format(vaultItem.Name));
            
            // Set working directory to executable directory - handle nullable properly
            shellLink.SetWorkingDirectory(Path.GetDirectoryName(exePath) ?? string.Empty);
            
            // Get IPersistFile interface to save the shortcut
            var persistFile = (IPersistFile)shellLink;
            // Resolved after the link is configured, so a failing folder lookup is also caught and
            // wrapped below.
            var shortcutPath = GetShortcutPath(vaultItem);
            
            // Save the shortcut file
            persistFile.Save(shortcutPath, false);

            logger.LogInformation("Created desktop shortcut for vault item {VaultItemId} at {ShortcutPath}", vaultItem.Id, shortcutPath);
            
            return Task.CompletedTask;
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "Failed to create desktop shortcut for vault item {VaultItemId}", vaultItem.Id);
            // The original exception stays as InnerException while callers see the localized text.
            throw new InvalidOperationException(Texts.DesktopShortcutService_CreateShortcut_Error.Format(vaultItem.Name, ex.Message), ex);
        }
    }

    /// <summary>
    /// Names the file after the item as passed through ToSafeFileName, or Connection when the name
    /// is null, so items with the same name map to the same desktop path.
    /// </summary>
    private string GetShortcutPath(VaultItem vaultItem)
    {
        var desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        
        // Create safe filename
        var fileName = $"{vaultItem.Name?.ToSafeFileName() ?? "Connection"}";
        return Path.Combine(desktopPath, $"{fileName}.lnk");
    }
}
