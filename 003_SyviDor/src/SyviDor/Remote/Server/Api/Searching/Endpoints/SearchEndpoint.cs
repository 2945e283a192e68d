/*
 * Handles an authorized POST of /api/search. The same Search request and access-control services
 * drive the vault, folder and item queries, and the current user's favorites and additional apps
 * are loaded alongside. Everything is flattened into one SearchItem list in vault, folder, item
 * order. AddHints then edits that list in place: any folder or item whose name another of its kind
 * shares, ignoring case, gets a breadcrumb of vault and parent folder names as its hint. Favorites
 * and apps fall back to null or empty when nobody is signed in or their query throws
 * InvalidOperationException.
 */
using JasperFx;
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.AdditionalApps.Entities;
using SyviDor.Remote.Server.Api.AdditionalApps.Queries;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.EmployeeFavorites.Entities;
using SyviDor.Remote.Server.Api.Searching.Models;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultFolders.Queries;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Queries;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Api.Vaults.Queries;
using SyviDor.Remote.Server.Entities;
using SyviDor.Remote.Server.Services;
using System.Security.Claims;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Searching.Endpoints;

public static class SearchEndpoint
{
    /// <summary>
    /// Joins breadcrumb parts; for example, vault "A" with folders "B" then "C" gives "A → B → C".
    /// </summary>
    public static readonly string FolderSeparator = " → ";

    [WolverinePost("/api/search")]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status404NotFound)]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status403Forbidden)]
    [Authorize]
    public static async Task<List<SearchItem>> Post(
        Search request,
        IDocumentSession session,
        IAccessControlService accessControlService,
        ICurrentUserService currentUserService)
    {
        var vaults = await session.Query(new GetVaultsQuery(request, session, accessControlService, currentUserService));
        var folders = await session.Query(new GetVaultFoldersQuery(null, request, session, accessControlService, currentUserService));
        var items = await session.Query(new GetVaultItemsQuery(null, request, session, accessControlService, currentUserService));

        var favorites = await TryLoadEmployeeFavoritesAsync(session, currentUserService);
        var additionalApps = await LoadAllAdditionalAppsAsync(session, currentUserService);

        var query = vaults.Select(f => new SearchItem(f, favorites));
        query = query.Concat(folders.Select(f => new SearchItem(f, favorites)));
        // Only vault items receive the additional apps; vaults and folders get just the favorites.
        query = query.Concat(items.Select(f => new SearchItem(f, favorites, additionalApps)));

        // The list is materialized so that AddHints sets Hint on the same instances that are
        // returned.
        var result = query.ToList();
        
        await AddHints(result, vaults, folders, items, session);

        return result;
    }

    private static async Task AddHints(
        List<SearchItem> result,
        List<Vault> vaults,
        List<VaultFolder> folders,
        List<VaultItem> items,
        IDocumentSession session)
    {
        // Compute hints for folders with duplicate names
        var folderGroups = folders
            .GroupBy(f => f.Name, StringComparer.OrdinalIgnoreCase)
            .Where(f => f.Count() > 1)
            .ToList();


        // Only names occurring more than once count. For example, "Docs" and "docs" both get
        // hints, while a lone "Reports" gets none.
        foreach (var folderGroup in folderGroups)
        {
            foreach (var folder in folderGroup)
            {
                // First throws if nothing matches, but every folder here was projected into result
                // from the same list, so a match exists.
                var resultItem = result.First(f => f.VaultFolderId == folder.Id && f.Type == SearchItemType.VaultFolder);
                resultItem.Hint = await GetVaultBreadcrumb(folder.VaultId, folder.ParentFolderId);
            }
        }

        var itemGroups = items
            .GroupBy(f => f.Name, StringComparer.OrdinalIgnoreCase)
            .Where(f => f.Count() > 1)
            .ToList();

        foreach (var itemGroup in itemGroups)
        {
            foreach (var item in itemGroup)
            {
                var resultItem = result.First(f => f.VaultItemId == item.Id && f.Type == SearchItemType.VaultItem);
                // The breadcrumb starts at the item's own folder, so it names the folders
                // containing the item, not the item itself.
                resultItem.Hint = await GetVaultBreadcrumb(item.VaultId, item.VaultFolderId);
            }
        }

        // Walks upward from the given folder, loading one folder per level and collecting names
        // innermost first, then appends the vault name and reverses. For an item in C inside B in
        // vault A this collects C, B, A and returns "A → B → C". A missing vault adds an empty
        // string, so the hint then begins with the separator.
        async Task<string> GetVaultBreadcrumb(string vaultId, string? parentFolderId)
        {
            List<string> parentNames = [];
            VaultFolder? worker = parentFolderId is not null
                ? await session.LoadAsync<VaultFolder>(parentFolderId)
                : null;

            while (worker is not null)
            {
                parentNames.Add(worker.Name);
                
                worker = worker.ParentFolderId is not null
                    ? await session.LoadAsync<VaultFolder>(worker.ParentFolderId)
                    : null;
            }

            var vault = await session.LoadAsync<Vault>(vaultId);
            parentNames.Add(vault?.Name ?? string.Empty);
            return string.Join(FolderSeparator, parentNames.Cast<string>().Reverse());
        }
    }

    private static async Task<EmployeeFavorite?> TryLoadEmployeeFavoritesAsync(
        IDocumentSession session,
        ICurrentUserService currentUserService)
    {
        // With no signed-in user the query is not attempted, and SearchItem receives null
        // favorites.
        if (currentUserService.CurrentUser is null)
        {
            return null;
        }

        try
        {
            return await session.Query(new GetEmployeeFavoritesQuery(currentUserService.CurrentUser.Id));
        }
        catch (InvalidOperationException)
        {
            return null;
        }
    }
    
    private static async Task<IReadOnlyList<AdditionalApp>> LoadAllAdditionalAppsAsync(
        IDocumentSession session,
        ICurrentUserService currentUserService)
    {
        // Without a current user no apps are loaded, so vault items are built against an empty
        // list.
        if (currentUserService.CurrentUser is null)
        {
            return [];
        }

        try
        {
            return await session.Query(new GetAdditionalAppsQuery(null));
        }
        catch (InvalidOperationException)
        {
            return [];
        }
    }
}
