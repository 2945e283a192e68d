/*
 * Creates a vault folder through Wolverine's HTTP pipeline. Load runs first and checks, in order,
 * that the vault exists and is not deleted, that any named parent folder exists, is not deleted
 * and sits in the same vault, and that the caller may write to the parent or, for a top-level
 * folder, to the vault. On failure the ProblemDetails ends the request. On success the loaded
 * vault and parent are handed on to Post. Post builds the folder and queues it in the Marten
 * session through InternalPost, then returns its location.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Server.Swagger;

namespace SyviDor.Remote.Server.Api.VaultFolders.Endpoints;

public static class CreateVaultFolderEndpoint
{
    public static async Task<(Microsoft.AspNetCore.Mvc.ProblemDetails?, Vault?, VaultFolder?)> Load(CreateVaultFolder request, IDocumentSession session, IAccessControlService accessControlService)
    {
        //Validate The Vault        
        var vault = await session.LoadAsync<Vault>(request.VaultId);
        // A vault flagged Deleted is reported as 404, the same as one that does not exist.
        if (vault == null || vault.Deleted == true)
        {
            return (new Microsoft.AspNetCore.Mvc.ProblemDetails() { Detail = $"No vault found with id '{request.VaultId}'.", Status = StatusCodes.Status404NotFound }, null, null);
        }

        //Validate The Parent Folder
        var parentFolder = request.ParentFolderId == null ? null : await session.LoadAsync<VaultFolder>(request.ParentFolderId);
        // Because && binds tighter than ||, this reads (id given but nothing loaded) or (loaded
        // but deleted). With ParentFolderId null, parentFolder is null and both sides are false,
        // so a top-level folder passes.
        if (parentFolder == null && request.ParentFolderId != null || parentFolder?.Deleted == true)
        {
            return (new Microsoft.AspNetCore.Mvc.ProblemDetails() { Detail = $"No vaultfolder found with id '{request.ParentFolderId}'.", Status = StatusCodes.Status404NotFound }, null, null);
        }
        // A parent from another vault is rejected with 400 rather than 404, since both records
        // exist.
        if(parentFolder != null && parentFolder.VaultId != vault.Id)
        {
            return (new Microsoft.AspNetCore.Mvc.ProblemDetails() { Detail = $"Parent vaultfolder '{parentFolder.Id}' is not in vault '{vault.Id}'.", Status = StatusCodes.Status400BadRequest }, null, null);
        }

        //Validate Access
        if (parentFolder == null)
        {
            // For a top-level folder the write check is made on the vault itself.
            var error = await accessControlService.CanAccessVault(vault, RequestedPermission.Write);
            if (error != null)
                return (error, null, null);
        }
        else
        {
            // Below a parent, the write check is made on the parent folder instead of the vault.
            var error = await accessControlService.CanAccessVaultFolder(parentFolder, RequestedPermission.Write);
            if (error != null)
                return (error, null, null);
        }

        // NoProblems lets Wolverine continue, and the vault and parentFolder in the tuple fill
        // Post's matching parameters.
        return (WolverineContinue.NoProblems, vault, parentFolder);
    }
    [ProducesResponseType<Microsoft.AspNetCore.Mvc.ProblemDetails>(StatusCodes.Status404NotFound)]
    [ProducesResponseType<Microsoft.AspNetCore.Mvc.ProblemDetails>(StatusCodes.Status403Forbidden)]
    [Authorize]
    [RequiresLicense]
    [WolverinePost("/api/vaultfolders")]
    public static CreationResponse<VaultFolder> Post(CreateVaultFolder request, Vault vault, VaultFolder? parentFolder, IDocumentSession session, IActionLogService actionLogService)
    => InternalPost(request, vault, parentFolder, session, actionLogService);
    internal static CreationResponse<VaultFolder> InternalPost(CreateVaultFolder request, Vault vault, VaultFolder? parentFolder, IDocumentSession session, IActionLogService actionLogService)
    {
        // ParentFolderId stays null when there is no parent, which marks a top-level folder. New
        // folders always start with IsGroupable false.
        var vaultFolder = new VaultFolder()
        {
            Name = request.Name,
            Description = request.Description,
            ParentFolderId = parentFolder?.Id,
            VaultId = vault.Id,
            IsGroupable = false,
        };
        // Store only queues the document in the session. Nothing here calls SaveChangesAsync, so
        // the write depends on the session being saved after the handler.
        session.Store(vaultFolder);
        if (actionLogService != null)
            actionLogService.VaultFolderCreated(vaultFolder);

        // The location path is built from vaultFolder.Id after Store, so it uses the id the stored
        // document carries.
        return new CreationResponse<VaultFolder>($"/api/vaultfolders/{vaultFolder.Id}", vaultFolder);
    }
}
