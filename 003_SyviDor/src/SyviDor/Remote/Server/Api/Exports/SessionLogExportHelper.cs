/*
 * Exports recently changed, finished session logs to one export destination and records the
 * external ID each successful export returns on the log itself. ExportStandalone opens a DI scope,
 * builds a fresh helper and document session, runs ExportInternal and then saves everything in one
 * SaveChangesAsync call. ExportInternal stores the export, handler and session in per-export
 * fields, selects candidate logs, and preloads the employees, vault items, vaults and folders they
 * refer to into one ExportContext. It then hands each log to the caller's handler together with
 * that context and tallies successes and failures.
 */
using Marten;
using Marten.Linq.LastModified;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Api.Exports.Entities;
using SyviDor.Remote.Server.Api.SessionLogs.Entities;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.Vaults.Entities;

namespace SyviDor.Remote.Server.Api.Exports;

/// <summary>
/// The per-export fields are overwritten on every ExportInternal call, so one instance must not run
/// two exports at once; ExportStandalone avoids this by creating a new instance each time.
/// </summary>
public class SessionLogExportHelper
{
	private readonly TimeProvider _timeProvider;
	private readonly ILogger<SessionLogExportHelper> _logger;

	// Instance variables (per export)
	private IDocumentSession _documentSession = null!;
	/// <summary>
	/// Read by ExportSessionLog to tag the new export record with this export's ID.
	/// </summary>
	private Entities.Export _export = null!;
	private Func<SessionLog, ExportContext, Task<string?>> _createHandler = null!;
	/// <summary>
	/// Reset to zero at the start of each export and returned as the result tuple.
	/// </summary>
	private int _successCounter;
	private int _errorCounter;

	public SessionLogExportHelper(TimeProvider timeProvider, ILogger<SessionLogExportHelper> logger)
	{
		_timeProvider = timeProvider;
		_logger = logger;
	}

	/// <summary>
	/// Export session logs using a standalone scope with a single save operation.
	/// Creates its own DI scope, exports, and saves. Perfect for background jobs.
	/// </summary>
	public static async Task<(int successCount, int errorCount)> ExportStandalone(IServiceProvider serviceProvider, Entities.Export export, Func<SessionLog, ExportContext, Task<string?>> createHandler)
	{
		using var scope = serviceProvider.CreateScope();
		// TimeProvider and the logger are resolved from the scope's provider.
		var exporter = ActivatorUtilities.CreateInstance<SessionLogExportHelper>(scope.ServiceProvider);
		// The session belongs to the scope, so it is disposed with the scope when this method
		// returns.
		var documentSession = scope.ServiceProvider.GetRequiredService<IDocumentSession>();

		var result = await exporter.ExportInternal(documentSession, export, createHandler);

		// Runs only after the loop finishes; an exception from the handler skips this save, so no
		// export records from the run are stored.
		await documentSession.SaveChangesAsync();

		return result;
	}

	/// <summary>
	/// Internal export implementation that contains the core export logic.
	/// </summary>
	private async Task<(int successCount, int errorCount)> ExportInternal(IDocumentSession documentSession, Entities.Export export, Func<SessionLog, ExportContext, Task<string?>> createHandler)
	{
		_logger.LogDebug("Starting internal export process for {ExportId}", export.Id);

		// Store parameters in instance variables
		_documentSession = documentSession;
		// These fields must be set before the query and preload steps, because those methods read
		// _documentSession and _export instead of taking parameters.
		_export = export;
		_createHandler = createHandler;
		_successCounter = 0;
		_errorCounter = 0;

		// Get session logs to export
		var sessionLogsToExport = await GetSessionLogsToExport(export);

		_logger.LogInformation("Found {SessionLogCount} session logs to potentially export for {ExportId}", sessionLogsToExport.Count, export.Id);

		// Preload all related data to avoid N+1 queries
		var exportContext = await PreloadExportData(sessionLogsToExport);

		_logger.LogDebug("Preloaded export context for {ExportId}: {EmployeeCount} employees, {VaultItemCount} vault items", export.Id, exportContext.Employees.Count, exportContext.VaultItems.Count);

		foreach (var sessionLog in sessionLogsToExport)
		{
			// A log can hold records for several exports, so only the one matching this export's
			// ID counts.
			var exportData = sessionLog.ExportData.FirstOrDefault(e => e.ExportId == export.Id);

			if (exportData == null)
			{
				_logger.LogDebug("Exporting new session log {SessionLogId} for export {ExportId}", sessionLog.Id, export.Id);
				await ExportSessionLog(sessionLog, exportContext);
			}
			else
			{
				_logger.LogDebug("Updating existing session log {SessionLogId} for export {ExportId}", sessionLog.Id, export.Id);
				await UpdateSessionLog(sessionLog, exportData, exportContext);
			}

			// Update the session log in Marten
			documentSession.Update(sessionLog);
		}

		_logger.LogDebug("Internal export process completed for {ExportId}. Success: {SuccessCount}, Errors: {ErrorCount}", export.Id, _successCounter, _errorCounter);
		return (_successCounter, _errorCounter);
	}

	private async Task ExportSessionLog(SessionLog sessionLog, ExportContext exportContext)
	{
		// A non-null return is taken as the external system's ID; null counts as a failure.
		var externalId = await _createHandler(sessionLog, exportContext);
		if (externalId is not null)
		{
			// Stores the log's LastModified value alongside the external ID, tying the record to
			// the state that was exported.
			sessionLog.ExportData.Add(new SessionLogExportData(_export.Id, externalId, sessionLog.LastModified));
			_successCounter++;
			_logger.LogDebug("Successfully exported session log {SessionLogId} with external ID {ExternalId}", sessionLog.Id, externalId);
		}
		else
		{
			_errorCounter++;
			_logger.LogWarning("Failed to export session log {SessionLogId} - handler returned null", sessionLog.Id);
		}
	}

	private async Task UpdateSessionLog(SessionLog sessionLog, SessionLogExportData exportData, ExportContext exportContext)
	{
		await Task.CompletedTask;
	}

	private async Task<IReadOnlyList<SessionLog>> GetSessionLogsToExport(Entities.Export export)
	{
		// The window is 14 days back from the current UTC time of the injected TimeProvider.
		var twoWeeksAgo = _timeProvider.GetUtcNow().AddDays(-14);

		_logger.LogDebug("Querying session logs modified since {TwoWeeksAgo} for export {ExportId}", twoWeeksAgo, export.Id);

		// ModifiedSince filters on Marten's last-modified metadata, so only logs changed within
		// the window are loaded.
		var sessionLogs = await _documentSession.Query<SessionLog>().Where(f => f.ModifiedSince(twoWeeksAgo))
			.ToListAsync();

		// Filter out logs that don't need export
		var sessionLogsToExport = sessionLogs.Where(sessionLog =>
		{
			// Skip if session hasn't ended yet
			if (!sessionLog.EndedAt.HasValue)
			{
				// Open sessions are left out; they fall inside a later run's window if they end
				// and are modified within 14 days of it.
				_logger.LogTrace("Session log {SessionLogId} skipped - not yet completed (EndedAt is null)", sessionLog.Id);
				return false;
			}

			// Skip if already exported to this destination
			var existingExport = sessionLog.ExportData.FirstOrDefault(e => e.ExportId == export.Id);
			// Prevents a second export of the same log to the same destination.
			if (existingExport != null)
			{
				_logger.LogTrace("Session log {SessionLogId} skipped - already exported with external ID {ExternalId}", sessionLog.Id, existingExport.ExternalId);
				return false;
			}

			_logger.LogTrace("Session log {SessionLogId} needs export", sessionLog.Id);
			return true;
		})
		.ToList();

		return sessionLogsToExport;
	}

	private async Task<ExportContext> PreloadExportData(IReadOnlyList<SessionLog> sessionLogs)
	{
		// Collect all unique IDs
		var employeeIds = sessionLogs
			.Where(f => !string.IsNullOrWhiteSpace(f.EmployeeId))
			.Select(f => f.EmployeeId)
			.Distinct()
			.ToList();

		// Blank IDs are dropped and duplicates collapsed; for example, logs with item IDs "a", "a"
		// and "" produce one lookup for "a".
		var vaultItemIds = sessionLogs
			.Where(f => !string.IsNullOrWhiteSpace(f.VaultItemId))
			.Select(f => f.VaultItemId)
			.Distinct()
			.ToList();

		// Load employees
		var employees = employeeIds.Count > 0
			? await _documentSession.Query<Employee>()
				.Where(f => employeeIds.Contains(f.Id))
				.ToListAsync()
			: (IReadOnlyList<Employee>)[];

		// Load vault items
		var vaultItems = vaultItemIds.Count > 0
			? await _documentSession.Query<VaultItem>()
				.Where(f => vaultItemIds.Contains(f.Id))
				.ToListAsync()
			: (IReadOnlyList<VaultItem>)[];

		// Get vault IDs and load vaults
		var vaultIds = vaultItems
			.Select(f => f.VaultId)
			.Distinct()
			.ToList();

		// Vault IDs come from the loaded vault items, so vaults reached only through a missing
		// item are not loaded.
		var vaults = vaultIds.Count > 0
			? await _documentSession.Query<Vault>()
				.Where(f => vaultIds.Contains(f.Id))
				.ToListAsync()
			: (IReadOnlyList<Vault>)[];

		// Load vault folders
		var vaultFolders = vaultIds.Count > 0
			? await _documentSession.Query<VaultFolder>()
				.Where(f => vaultIds.Contains(f.VaultId))
				.ToListAsync()
			: (IReadOnlyList<VaultFolder>)[];

		// Log actual results for debugging
		_logger.LogDebug("Preloaded {ActualEmployeeCount} employees, {ActualVaultCount} vaults, {ActualFolderCount} folders and {ActualVaultItemCount} vault items from database",
			employees.Count, vaults.Count, vaultFolders.Count, vaultItems.Count);

		// Check for missing employees
		var missingEmployeeIds = employeeIds.Except(employees.Select(e => e.Id)).ToList();
		// Missing employees are logged but do not stop the export; the handler receives a context
		// without them.
		if (missingEmployeeIds.Count > 0)
		{
			_logger.LogWarning("Found {MissingEmployeeCount} employee IDs that could not be loaded from database: {MissingEmployeeIds}",
				missingEmployeeIds.Count, string.Join(", ", missingEmployeeIds));
		}

		// Check for missing vault items
		var missingVaultItemIds = vaultItemIds.Except(vaultItems.Select(vi => vi.Id)).ToList();
		if (missingVaultItemIds.Count > 0)
		{
			_logger.LogWarning("Found {MissingVaultItemCount} vault item IDs that could not be loaded from database: {MissingVaultItemIds}",
				missingVaultItemIds.Count, string.Join(", ", missingVaultItemIds));
		}

		// The context holds only what was found, so handlers must cope with references that have
		// no matching entity.
		return new ExportContext(employees, vaults, vaultFolders, vaultItems);
	}
}
