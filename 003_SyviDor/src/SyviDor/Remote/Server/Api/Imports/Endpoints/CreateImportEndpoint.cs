using Marten;
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.Imports.Entities;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Imports.Endpoints;

/// <summary>
/// Creates an import of the given kind; like exports, it starts paused until it is configured.
/// </summary>
public static class CreateImportEndpoint
{
    [Authorize(Policy = "Imports")]
    [WolverinePost("/api/imports")]
    public static CreationResponse<Import> Post(CreateImport request, IDocumentSession session)
    {
        Import import = request.Type switch
        {
            ImportType.Riverbird => new ImportRiverbird(),
            ImportType.PleasantPasswordServer => new ImportPleasantPasswordServer(),
            ImportType.Microsoft365 => new ImportMicrosoft365(),
            _ => throw new ArgumentException($"Unknown import type: {request.Type}")
        };
        import.Name = request.Name;
        import.Paused = true;

        session.Store(import);
        return new CreationResponse<Import>($"/api/imports/{import.Id}", import);
    }
}
