/*
 * Serves a vault's folder and item tree for the current user. Before Get runs, Validate rejects
 * the request with the access service's problem when the caller lacks read access to the vault.
 * Get fetches the vault's folders and items, all additional apps and the caller's favorites in one
 * batch. It drops the folders and items the caller cannot read and hands the rest to
 * VaultHierarchyConverter. The converter builds the tree recursively from the root folders down,
 * flagging favorites, icons and write permission on every node.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.Vaults.Endpoints;

public static class GetVaultHierarchy
{
    [WolverineGet("/api/vaults/{id}/hierarchy")]
    [Authorize]
    [ProducesResponseType<ProblemDetails>(statusCode: StatusCodes.Status403Forbidden)]
    public static async Task<VaultHierarchy> Get(
        [Document(Required = true, MaybeSoftDeleted = false)]
        Vault vault,
        [NotBody]
        IQuerySession session,
        IAccessControlService accessControlService,
        ICurrentUserService currentUserService
    )
    {
        // Queueing all four queries on one batch sends them to the database together on Execute;
        // each query's task is awaited only after that.
        var batch = session.CreateBatchQuery();

        var foldersQuery = batch.Query<VaultFolder>()
            .Where(f => f.VaultId == vault.Id)
            .ToList();

        var itemsQuery = batch.Query<VaultItem>()
            .Where(i => i.VaultId == vault.Id)
            .ToList();

        // Every additional app is loaded, not only those used in this vault; the list serves
        // solely to resolve icons for items that link to an app.
        var additionalAppsQuery = batch.Query<AdditionalApps.Entities.AdditionalApp>()
            .ToList();

        // FirstOrDefault yields null when the current user has no favorites record, which later
        // turns every favorite flag false.
        var favoritesQuery = batch.Query<EmployeeFavorites.Entities.EmployeeFavorite>()
            .Where(f => f.EmployeeId == currentUserService.RequiredCurrentUser.Id)
            .FirstOrDefault();

        await batch.Execute();

        // Filtering happens before conversion, so the tree only contains readable folders and
        // items. A readable folder whose parent was filtered out is never reached, since the tree
        // is walked down from the roots.
        var allFolders = await accessControlService.FilterVaultFolders(
            await foldersQuery,
            RequestedPermission.Read
        );

        var allItems = await accessControlService.FilterVaultItems(
            await itemsQuery,
            RequestedPermission.Read
        );

        var additionalApps = await additionalAppsQuery;

        var favorites = await favoritesQuery;

        var vaultHierarchy =
            await new VaultHierarchyConverter(
                vault,
                allFolders,
                allItems,
                additionalApps,
                favorites,
                accessControlService
            ).Convert();

        return vaultHierarchy;
    }

    /// <summary>
    /// Wolverine runs this before Get; returning a problem ends the request with that response,
    /// while NoProblems lets Get proceed.
    /// </summary>
    public static async Task<ProblemDetails> Validate(
        Vault vault,
        IAccessControlService accessControlService
    )
    {
        if (
            await accessControlService.CanAccessVault(vault, RequestedPermission.Read)
            is { } problem
        )
        {
            return problem;
        }

        return WolverineContinue.NoProblems;
    }

    /// <summary>
    /// Holds the prefiltered lists and the favorites so the recursive helpers can search them in
    /// memory without further database queries.
    /// </summary>
    private class VaultHierarchyConverter(
        Vault vault,
        IReadOnlyList<VaultFolder> allFolders,
        IReadOnlyList<VaultItem> allItems,
        IReadOnlyList<AdditionalApps.Entities.AdditionalApp> allAdditionalApps,
        EmployeeFavorites.Entities.EmployeeFavorite? favorites,
        IAccessControlService accessControlService
    )
    {
        public async Task<VaultHierarchy> Convert()
        {
            var rootFolders = await GetSubFolders(null);

            // The access checks return a problem when access is denied and null when it is
            // granted, so "is null" here means write is allowed.
            var canWrite =
                await accessControlService.CanAccessVault(vault, RequestedPermission.Write)
                is null;

            return new VaultHierarchy(
                vault.Id,
                vault.Name,
                vault.Description,
                favorites?.VaultId == vault.Id,
                rootFolders,
                canWrite
            );
        }

        /// <summary>
        /// Passing null selects the folders with no parent, the roots; each child then recurses
        /// with itself as parent, so folders nest to any depth. For roots A and B with C under A,
        /// the result is [A{C}, B].
        /// </summary>
        private async Task<List<VaultHierarchyFolder>> GetSubFolders(VaultFolder? vaultFolder)
        {
            List<VaultHierarchyFolder> subFolders = [];

            List<VaultFolder> folders = allFolders.Where(f =>
                    f.ParentFolderId == vaultFolder?.Id
                )
                .ToList();

            foreach (var folder in folders)
            {
                var (iconFileId, iconFileType) = GetIconFileIdAndType(folder);

                var canWrite =
                    await accessControlService.CanAccessVaultFolder(folder, RequestedPermission.Write)
                    is null;

                subFolders.Add(
                    new VaultHierarchyFolder(
                        folder.Id,
                        folder.Name,
                        folder.Description,
                        favorites?.VaultFolderIds.Contains(folder.Id) ?? false,
                        await GetSubFolders(folder),
                        await GetItems(folder),
                        iconFileId,
                        iconFileType,
                        canWrite
                    )
                );
            }

            return subFolders;
        }

        private async Task<List<VaultHierarchyItem>> GetItems(VaultFolder vaultFolder)
        {
            List<VaultHierarchyItem> items = [];

            // Items are only picked up for folders reached by this walk.
            var vaultItems = allItems.Where(
                i => i.VaultFolderId == vaultFolder.Id
            ).ToList();
            foreach (var item in vaultItems)
            {
                var (iconFileId, iconFileType) = GetIconFileIdAndType(item);
                var canWrite = await accessControlService.CanAccessVaultItem(item, RequestedPermission.Write) is null;
                
                items.Add(
                    new VaultHierarchyItem(
                        item.Id,
                        item.Name,
                        item.Description,
                        favorites?.VaultItemIds.Contains(item.Id) ?? false,
                        VaultItem.GetVaultItemType(item),
                        iconFileId,
                        iconFileType,
                        canWrite
                    )
                );
            }

            return items;
        }

        /// <summary>
        /// An item's own icon takes precedence over its linked app's. For an app item without its
        /// own icon, the type names the app icon handler even when the app is not found and the id
        /// is null. Any other item without an icon gets (null, null).
        /// </summary>
        private (string? IconFileId, string? IconFileType) GetIconFileIdAndType(
            VaultItem vaultItem
        )
        {
            if (vaultItem.IconFileId is not null)
            {
                return (
                    vaultItem.IconFileId,
                    VaultItems.VaultItemIconFileTypeHandler.TheFileType
                );
            }

            if (vaultItem is VaultItemAdditionalApp vaultItemAdditionalApp)
            {
                var app = allAdditionalApps.FirstOrDefault(a => a.Id == vaultItemAdditionalApp.AdditionalAppId);
                return (
                    app?.IconFileId,
                    AdditionalApps.AdditionalAppIconFileTypeHandler.TheFileType
                );
            }

            return (null, null);
        }

        private (string? IconFileId, string? IconFileType) GetIconFileIdAndType(
            VaultFolder vaultFolder
        )
        {
            if (vaultFolder.IconFileId is not null)
            {
                return (
                    vaultFolder.IconFileId,
                    VaultFolders.VaultFolderIconFileTypeHandler.TheFileType
                );
            }

            return (null, null);
        }
    }
}
