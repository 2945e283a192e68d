/*
 * Serves an authorized POST that imports a client-supplied folder and item tree into an existing
 * vault. Following Wolverine's convention, Validate runs first and returns either a ProblemDetails
 * that ends the request or the loaded vault, which Post then receives. Post converts the request
 * tree into import models and runs VaultImportHelper against the endpoint's own document session.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.CredentialSources;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Services;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Imports.Endpoints.Actions;

public static class ImportOnDemandEndpoint
{
    public static async Task<(ProblemDetails?, Vault?)> Validate(
        ImportOnDemand request, 
        IDocumentSession documentSession,
        IAccessControlService accessControlService) 
    {
        var vault = await documentSession.LoadAsync<Vault>(request.VaultId);
        // A soft-deleted vault gets the same 404 as a missing one.
        if (vault == null || vault.Deleted)
        {
            return (new ProblemDetails { Detail = $"No vault found with id '{request.VaultId}'.", Status = 404 }, null);
        }

        // Importing needs Write permission; any problem from the access check is returned
        // unchanged.
        var accessProblem = await accessControlService.CanAccessVault(vault, RequestedPermission.Write);
        if (accessProblem != null) { return (accessProblem, null); }
        
        // NoProblems tells Wolverine to continue, so the vault reaches Post.
        return (WolverineContinue.NoProblems, vault);
    }

    [Authorize]
    [WolverinePost("/api/imports/actions/import-on-demand")]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status403Forbidden)]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status404NotFound)]
    public static async Task<ImportOnDemandResult> Post(
        ImportOnDemand request, 
        Vault vault,
        IDocumentSession documentSession,
        IPersistedCryptoService persistedCryptoService,
        IFileService fileService,
        ILoggerFactory loggerFactory,
        IEnumerable<ICredentialLoader> credentialLoaders,
        ICurrentUserService currentUserService)
    {
        // The conversion recurses, so nested subfolders and their items are mapped along with the
        // top level.
        var importFolders = request.Folders.Select(folder => ToImportFolder(folder)).ToList();
        var importer = new VaultImportHelper(persistedCryptoService, fileService, loggerFactory, credentialLoaders, currentUserService);

        // Passing the request's session keeps the import's document changes within that session.
        var itemsImported = await importer.ImportInSession(documentSession, vault, importFolders);
        return new ImportOnDemandResult(itemsImported);
    }

    /// <summary>
    /// Recursively maps one request folder, its subfolders and its items; the third constructor
    /// argument is always null here, and the three credential values are copied as given.
    /// </summary>
    internal static ImportFolder ToImportFolder(ImportOnDemandFolder folder) 
    {
        return new ImportFolder(
            folder.Name,
            folder.Description,
            null,
            folder.Folders.Select(ToImportFolder).ToList(),
            folder.VaultItems.Select(ToImportItem).ToList())
        {
            RdpCredential = folder.RdpCredential,
            SshCredential = folder.SshCredential,
            WebsiteCredential = folder.WebsiteCredential
        };
    }

    /// <summary>
    /// Maps one item's type, name and description, with null for the second constructor argument,
    /// then copies host, port, URL and the three credentials.
    /// </summary>
    internal static ImportItem ToImportItem(ImportOnDemandItem item)
    {
        return new ImportItem(item.Type, null, item.Name, item.Description)
        {
            Host = item.Host,
            Port = item.Port,
            Url = item.Url,
            RdpCredential = item.RdpCredential,
            SshCredential = item.SshCredential,
            WebsiteCredential = item.WebsiteCredential,
        };
    }
}
