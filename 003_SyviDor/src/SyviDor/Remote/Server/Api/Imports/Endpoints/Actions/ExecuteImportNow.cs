/*
 * Runs a stored import on demand. The import loaded by Marten goes to the one registered importer
 * that accepts it, and the outcome, either the importer's result or a formatted error, is written
 * to LatestResult and stored back in the session before the import is returned.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Shared.Extensions;
using SyviDor.Remote.Server.Api.Imports.Entities;
using SyviDor.Remote.Server.Resources.Localization;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.Imports.Endpoints.Actions;

public static class ExecuteImportNow
{
    [Authorize(Policy = "Imports")]
    [WolverinePost("/api/imports/{id}/actions/execute-now")]
    public static async Task<Import> Post([Document(Required = true)] Import import,
        IEnumerable<IImporter> importers,
        IDocumentSession documentSession, CancellationToken token)
    {
        // Single throws unless exactly one importer reports that it can process this import.
        var importer = importers.Single(f => f.CanProcess(import));

        try
        {
            import.LatestResult = await importer.ProcessImport(import, token);
        }
        catch (Exception e)
        {
            import.LatestResult =
                ImportResult.Error(Texts.ImportService_ProcessImport_Failed.Format(e.GetFullMessage()));
        }

        documentSession.Store(import);

        return import;
    }
}
