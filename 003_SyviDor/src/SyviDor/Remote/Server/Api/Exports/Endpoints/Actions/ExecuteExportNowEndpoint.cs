/*
 * Runs a stored export immediately and saves its outcome. Wolverine loads the Export from the
 * route id, and one matching exporter processes it. The returned Update persists the new
 * LatestResult, and the export is sent back as the body.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using SyviDor.Remote.Server.Api.Exports.Entities;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Shared.Extensions;
using Wolverine.Http;
using Wolverine.Http.Marten;
using Wolverine.Persistence;

namespace SyviDor.Remote.Server.Api.Exports.Endpoints.Actions;

public class ExecuteExportNowEndpoint
{
    private readonly IEnumerable<IExporter> _exporters;

    public ExecuteExportNowEndpoint(IEnumerable<IExporter> exporters)
    {
        _exporters = exporters;
    }

    [Authorize(Policy = "Exports")]
    [WolverinePost("/api/exports/{id}/actions/execute-now")]
    public async Task<(Export, Update<Export>)> Post(ExecuteExportNow request,
        [Document(Required = true)] Export export, CancellationToken token)
    {
        // Single throws when zero or several exporters accept the export, and this happens outside
        // the try below.
        var exporter = _exporters.Single(e => e.CanProcess(export));
        try
        {
            export.LatestResult = await exporter.ProcessExport(export, token);
        }
        catch (Exception e)
        {
            // A failed run is still saved, as an error result carrying the full exception message.
            export.LatestResult = ExportResult.Error(
                Texts.ExportService_ProcessExport_Failed.Format(e.GetFullMessage()));
        }

        return (export, Storage.Update(export));
    }
}
