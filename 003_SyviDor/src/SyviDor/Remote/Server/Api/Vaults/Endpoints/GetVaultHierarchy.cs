/*
 * Builds a flat outline of one vault. After Validate confirms read access, Get loads every folder
 * and item whose VaultId matches and reduces each one: folders to id, name and parent id, items to
 * id, name and type. The client can rebuild the tree by following the ParentFolderId links.
 */
using Marten;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.Messages;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Enums;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Api.Vaults.Requests;
using SyviDor.Remote.Server.Database;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.Vaults.Endpoints;

public record VaultHierarchyFolder(Guid Id, string Name, Guid? ParentFolderId);
public record VaultHierarchyItem(Guid Id, string Name, VaultItemType Type);

/// <summary>
/// Vault is returned in full, while folders and items are trimmed to the projection records above.
/// </summary>
public record VaultHierarchy(
    Vault Vault,
    List<VaultHierarchyFolder> Folders,
    List<VaultHierarchyItem> Items
);

public partial class GetVaultHierarchy
{
    [WolverineGet(ApiRoutes.Vaults.GetHierarchy)]
    public static async Task<VaultHierarchy> Get(
        [Document] Vault vault,
        IDocumentSession session,
        AccessControlService accessControlService,
        ICurrentUserService currentUserService
    )
    {
        var vaultFolders = await session.Query<VaultFolder>().Where(x => x.VaultId == vault.Id).ToListAsync();
        var vaultItems = await session.Query<VaultItem>()
            .Where(x => x.VaultId == vault.Id)
            .ToListAsync();

        // The root is found among the folders already loaded; its Folder id is used here only to
        // order the output.
        var rootFolder = vaultFolders.GetVaultRootFolder();

        // The root comes first and the other folders follow in query order. For example, loaded
        // folders [A, Root, B] come out as [Root, A, B].
        return new(vault,
            [
                .. vaultFolders.Where(x => x.Id == rootFolder.Folder.Id)
                    .Select(x => new VaultHierarchyFolder(x.Id, x.Name, x.ParentFolderId)),
                .. vaultFolders.Where(x => x.Id != rootFolder.Folder.Id)
                    .Select(x => new VaultHierarchyFolder(x.Id, x.Name, x.ParentFolderId)),
            ],
            [
                .. vaultItems.Select(x => new VaultHierarchyItem(x.Id, x.Name, x.Type))
            ]
        );
    }

    public static async Task<ProblemDetails> Validate(
        [Document] Vault vault,
        [FromServices] AccessControlService accessControlService
    )
    {
        // Checks read access on the vault as a whole; Get does no separate check on each folder or
        // item.
        await accessControlService.Vaults().ThrowIfActionNotAllowedAsync(vault, EntityActionType.Read);

        return WolverineContinue.NoProblems;
    }
}
