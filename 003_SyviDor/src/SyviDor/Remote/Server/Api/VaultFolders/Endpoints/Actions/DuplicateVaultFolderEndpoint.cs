/*
 * Duplicates a vault folder together with all its subfolders and their vault items. Validate needs
 * read access to the source folder. It also needs write access where the copy will land: the
 * parent folder, or the vault when the folder has no parent. Post walks the tree recursively. It
 * detaches each loaded entity, clears its import fields, gives it a fresh Id and stores it again
 * as a new document, so the originals are not rewritten.
 */
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Database;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Shared.Extensions;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Wolverine.Http;
using Wolverine.Http.Marten;
using Marten;

namespace SyviDor.Remote.Server.Api.VaultFolders.Endpoints.Actions;

public class DuplicateVaultFolderEndpoint
{
    public static async Task<ProblemDetails> Validate(VaultFolder folder, IAccessControlService accessControlService,
        IDocumentSession documentSession)
    {
        if (await accessControlService.CanAccessVaultFolder(folder, RequestedPermission.Read) is { } error)
        {
            return error;
        }
        
        if (folder.ParentFolderId != null)
        {
            // A ParentFolderId that points nowhere throws InvalidOperationException instead of
            // producing a ProblemDetails.
            var parentFolder = await documentSession.LoadAsync<VaultFolder>(folder.ParentFolderId) ?? throw new InvalidOperationException($"Parent folder '{folder.ParentFolderId}' not found.");
            if (await accessControlService.CanAccessVaultFolder(parentFolder, RequestedPermission.Write) is { } parentError)
            {
                return parentError;
            }
        }
        else
        {
            var vault = await documentSession.LoadAsync<Vault>(folder.VaultId) ?? throw new InvalidOperationException($"Vault '{folder.VaultId}' not found.");
            if (await accessControlService.CanAccessVault(vault, RequestedPermission.Write) is { } vaultError)
            {
                return vaultError;
            }
        }
      
        return WolverineContinue.NoProblems;
    }

    [Authorize]
    [WolverinePost("/api/vaultfolders/{id}/actions/duplicate")]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status403Forbidden)]
    public static async Task<CreationResponse<VaultFolder>> Post(DuplicateVaultFolder request,
        [Document(Required = true, MaybeSoftDeleted = false)] VaultFolder folder,
        IDocumentSession session)
    {
        async Task Duplicate(VaultFolder folderToDuplicate, string? newParentFolderId = null)
        {
            // Ejecting stops the session tracking this instance, so after the Id reset Store
            // registers it as a new document instead of changes to the source.
            session.Eject(folderToDuplicate);
            folderToDuplicate.ImportId = null;
            folderToDuplicate.ImportExternalId = null;
            folderToDuplicate.ImportData = null;

            folderToDuplicate.ParentFolderId = newParentFolderId;
            
            // Children and items must be queried before ForceResetId, while Id is still the source
            // folder's; queried afterwards, they would match the copy and find nothing.
            var childFolders = await session.Query<VaultFolder>()
                .Where(f => f.ParentFolderId == folderToDuplicate.Id)
                .ToListAsync();

            var vaultItems = await session.Query<Api.VaultItems.Entities.VaultItem>()
                .Where(f => f.VaultFolderId == folderToDuplicate.Id)
                .ToListAsync();

            BaseEntity.ForceResetId(folderToDuplicate);
            session.Store(folderToDuplicate);
            
            foreach (var vaultItem in vaultItems)
            {
                session.Eject(vaultItem);
                vaultItem.ImportId = null;
                vaultItem.ImportExternalId = null;
                // Each copied item is pointed at the copy's new Id.
                vaultItem.VaultFolderId = folderToDuplicate.Id;
                BaseEntity.ForceResetId(vaultItem);
                session.Store(vaultItem);
            }

            foreach (var childFolder in childFolders)
            {
                // Passing the copy's Id makes each child copy nest under the copied parent, and
                // recursion goes as deep as the folder tree.
                await Duplicate(childFolder, folderToDuplicate.Id);
            }
        }

        // The top copy keeps the source's parent, so it sits beside the original.
        await Duplicate(folder, folder.ParentFolderId);

        // Duplicate changed folder in place, so folder is now the copy with its new Id, and the
        // rename is made on that copy object. An empty or whitespace NewName uses the localized
        // copy-name text built around the old name.
        folder.Name = string.IsNullOrWhiteSpace(request.NewName) ? Texts.DuplicateVaultFolder_Post_CopyName.Format(folder.Name) : request.NewName;
        return new CreationResponse<VaultFolder>("/api/vaultfolders/" + folder.Id, folder);
    }
}
