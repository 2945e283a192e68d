/*
 * Runs as a hosted background loop that, every ten minutes, reads all unpaused Import documents
 * from Marten and hands each one to the single registered IImporter that accepts it. It then
 * writes the returned ImportResult back onto that import. Imports are processed one after another,
 * and failures at each stage are caught so the loop keeps running.
 */
using System.Data;
using Marten;
using Marten.Patching;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using SyviDor.Remote.Server.Api.Imports.Entities;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Server.Api.Imports;

public class ImportService : BackgroundService
{
    private readonly IDocumentStore _documentStore;
    private readonly ILogger<ImportService> _logger;
    private readonly IEnumerable<IImporter> _importers;

    public ImportService(IDocumentStore documentStore, ILogger<ImportService> logger, IEnumerable<IImporter> importers)
    {
        _documentStore = documentStore;
        _logger = logger;
        _importers = importers;
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        // The first tick comes ten minutes after start, not immediately, and the loop stops once
        // stoppingToken is cancelled.
        using var periodicTimer = new PeriodicTimer(TimeSpan.FromMinutes(10));
        while (await periodicTimer.WaitForNextTickAsync(stoppingToken))
        {
            var imports = await GetImportsAsync(stoppingToken);
            foreach (var import in imports)
            {
                await ProcessImport(import, stoppingToken);
            }
        }
    }

    private async Task<IReadOnlyCollection<Import>> GetImportsAsync(CancellationToken stoppingToken)
    {
        try
        {
            await using var session = _documentStore.LightweightSession(IsolationLevel.ReadCommitted);

            return await session.Query<Import>()
                .Where(f => f.Paused == false)
                .ToListAsync(stoppingToken);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error while getting imports");

            // Returning an empty list on failure skips only this cycle instead of ending
            // ExecuteAsync, so the next tick tries again.
            return [];
        }
    }

    private async Task ProcessImport(Import import, CancellationToken token)
    {
        try
        {
            // Single throws when no importer, or more than one importer, accepts the import; the
            // catch below turns that into a stored error result.
            var importer = _importers.Single(f => f.CanProcess(import));
            var importResult = await importer.ProcessImport(import, token);

            await SaveImportResult(import, importResult, token);
        }
        catch (Exception ex)
        {
            await SaveImportResult(import, ImportResult.Error(Texts.ImportService_ProcessImport_Failed.Format(ex.GetFullMessage())), token);
        }
    }

    private async Task SaveImportResult(Import import, ImportResult importResult, CancellationToken token)
    {
        try
        {
            await using var session = _documentStore.LightweightSession(IsolationLevel.ReadCommitted);

            // Patching only LatestResult leaves the import's other stored fields as they are in
            // the database, rather than writing back the copy loaded at the start of the cycle.
            session.Patch<Import>(import.Id)
                .Set(f => f.LatestResult, importResult);

            await session.SaveChangesAsync(token);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error while saving import result for {ImportId}", import.Id);
        }
    }
}
