/*
 * Serves an authorized GET of /api/logs by asking NLog for its file targets and finding the
 * folders those targets write to. It then returns the name and text of each top-level .txt file in
 * those folders. GetFiles only delegates to LoadLogFiles. A file that cannot be read is logged and
 * skipped, so the list may be partial.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Logging;
using NLog.Extensions.Logging;
using SyviDor.Remote.Shared.Helpers;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Logs.Endpoints;

public static class GetServerLogsEndpoint
{
    [WolverineGet("/api/logs")]
    [Authorize]
    public static async Task<List<ServerLog>> GetFiles(
        ILoggerProvider loggerProvider,
        ILogger logger)
    {
        var result = await LoadLogFiles(loggerProvider, logger);

        return result;
    }

    private static async Task<List<ServerLog>> LoadLogFiles(
        ILoggerProvider loggerProvider,
        ILogger logger)
    {
        // Any provider other than NLog's makes the request fail instead of returning an empty
        // list.
        if (loggerProvider is not NLogLoggerProvider nlog)
        {
            throw new InvalidOperationException("Logger provider is not configured for NLog.");
        }

        var config = nlog.LogFactory.Configuration;
        // File names are layouts, so each is rendered against a null event to get a concrete path.
        // Only its directory is kept, blank directories are dropped, and duplicates are removed so
        // a shared folder is read once.
        var logFolders = config?.AllTargets
            .OfType<NLog.Targets.FileTarget>()
            .Select(f => f.FileName.Render(NLog.LogEventInfo.CreateNullEvent()))
            .Select(Path.GetDirectoryName)
            .Where(f => !string.IsNullOrWhiteSpace(f))
            .Distinct();

        List<ServerLog> result = [];

        // A null configuration yields no folders, so the result is an empty list.
        foreach (var logFolder in logFolders ?? [])
        {
            if (!Directory.Exists(logFolder))
            {
                continue;
            }

            // Only .txt files directly inside the folder are read; other extensions and subfolders
            // are ignored.
            foreach (var filePath in Directory.GetFiles(logFolder!, "*.txt", SearchOption.TopDirectoryOnly))
            {
                try
                {
                    var content = await FileHelper.ReadFileAsync(filePath);
                    result.Add(new ServerLog(Path.GetFileName(filePath), content));
                }
                catch (Exception exception)
                {
                    logger.LogInformation(exception, "Error while reading log files: {Message}", exception.Message);
                }
            }
        }

        return result;
    }
}
