using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using NLog.Web;
using NLog.Extensions.Logging;

namespace SyviDor.Remote.Server;

/// <summary>
/// Static helper for logging critical errors before web app is initialized
/// </summary>
public static class EmergencyLogger
{
    /// <summary>
    /// Write an error log entry immediately, before web app startup
    /// Creates minimal NLog configuration for emergency logging
    /// </summary>
    /// <param name="ex">Exception to log</param>
    /// <param name="message">Additional context message</param>
    public static void Log(Exception ex, string message)
    {
        try
        {
            // A throwaway host is built on every call, so this works without the app's host. Keep
            // it to rare fatal paths.
            var hostBuilder = Host.CreateDefaultBuilder();
            // Replacing the logger factory makes the resolved ILoggerFactory write through NLog
            // instead of the default providers.
            var options = new NLogAspNetCoreOptions { ReplaceLoggerFactory = true };
            using var host = hostBuilder.UseNLog(options).Build();

            var loggerFactory = host.Services.GetRequiredService<Microsoft.Extensions.Logging.ILoggerFactory>();
            var logger = loggerFactory.CreateLogger("EmergencyLogger");
            logger.LogError(ex, message);
        }
        catch
        {
            // If even emergency logging fails, there's nothing we can do
            // This ensures we never crash due to logging failures
        }
    }
}
