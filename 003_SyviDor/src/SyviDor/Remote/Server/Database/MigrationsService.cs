/*
 * Brings the PostgreSQL schema up to date during host startup by running SQL scripts embedded in
 * the assembly, then creates the first admin user if needed. The work is done in StartingAsync,
 * which the host calls before any hosted service's StartAsync. All other lifecycle hooks do
 * nothing.
 */
using DbUp;
using DbUp.Engine;
using DbUp.Engine.Output;
using Microsoft.Extensions.Hosting;
using Npgsql;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Database;

public class MigrationsService(NpgsqlDataSource dataSource, ILogger<MigrationsService> logger, ISetupService setupService) : IHostedLifecycleService
{
    public async Task StartingAsync(CancellationToken cancellationToken)
    {
        // With the fallback connection string, neither migrations nor admin creation run.
        if (DatabaseOptions.ConnectionStringIsFallback(dataSource.ConnectionString))
            return;

        // Only resources whose names start with the Migrations namespace prefix are used, compared
        // case-insensitively. DbUp records executed scripts and skips them on later runs. Variable
        // substitution is disabled, so "$" text in scripts is sent to the database unchanged.
        UpgradeEngine upgrader = DeployChanges.To
            .PostgresqlDatabase(dataSource.ConnectionString)
            .WithScriptsEmbeddedInAssembly(typeof(SyviDorRemoteException).Assembly, s => s.StartsWith("SyviDor.Remote.Server.Database.Migrations.", StringComparison.OrdinalIgnoreCase))
            .LogTo(new UpgradeLogger(logger))
            .WithVariablesDisabled()
            .Build();

        var result = upgrader.PerformUpgrade();
        // A failed script stops startup with its name in the message, and the admin user is not
        // created.
        if (!result.Successful)
            throw new InvalidDataException($"Database migrations failed (Script {result.ErrorScript?.Name}).", result.Error);

        // Runs only after the migrations succeed, so the tables it needs already exist.
        await setupService.CreateFirstAdminUserIfNeeded();
    }

    public Task StartAsync(CancellationToken cancellationToken) { return Task.CompletedTask; }
    public Task StartedAsync(CancellationToken cancellationToken) { return Task.CompletedTask; }
    public Task StopAsync(CancellationToken cancellationToken) { return Task.CompletedTask; }
    public Task StoppedAsync(CancellationToken cancellationToken) { return Task.CompletedTask; }
    public Task StoppingAsync(CancellationToken cancellationToken) { return Task.CompletedTask; }

    /// <summary>
    /// Passes DbUp's log calls to ILogger at the matching level.
    /// </summary>
    private sealed class UpgradeLogger(ILogger logger) : IUpgradeLog
    {
        public void LogTrace(string format, params object[] args) { logger.LogTrace(format, args); }
        public void LogDebug(string format, params object[] args) { logger.LogDebug(format, args); }
        public void LogInformation(string format, params object[] args) { logger.LogInformation(format, args); }
        public void LogWarning(string format, params object[] args) { logger.LogWarning(format, args); }
        public void LogError(string format, params object[] args) { logger.LogError(format, args); }
        public void LogError(Exception ex, string format, params object[] args) { logger.LogError(ex, format, args); }
    }
}
