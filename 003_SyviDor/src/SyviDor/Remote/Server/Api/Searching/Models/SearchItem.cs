/*
 * Turns a vault, a vault folder or a vault item into one flat search result. The result carries
 * its kind, its name, the ids of the vault, folder and item it sits under, and whether the
 * caller's favorites record marks it. It also names an icon file and the handler type that serves
 * that icon. Favorites and the list of additional apps are passed in, so each constructor is a
 * pure mapping with no lookups of its own.
 */
using SyviDor.Remote.Server.Api.AdditionalApps;
using SyviDor.Remote.Server.Api.AdditionalApps.Entities;
using SyviDor.Remote.Server.Api.EmployeeFavorites.Entities;
using SyviDor.Remote.Server.Api.VaultFolders;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.Vaults.Entities;

namespace SyviDor.Remote.Server.Api.Searching.Models;

public class SearchItem
{
    public SearchItem(Vault vault, EmployeeFavorite? favorites)
    {
        Type = SearchItemType.Vault;
        Name = vault.Name;
        // A favorites record holds a single vault id, so only that one vault can be marked, while
        // folders and items are matched against lists.
        IsFavorite = favorites?.VaultId == vault.Id;
        VaultId = vault.Id;
    }

    public SearchItem(VaultFolder vault, EmployeeFavorite? favorites)
    {
        Type = SearchItemType.VaultFolder;
        Name = vault.Name;
        // When no favorites record exists, the null-conditional call yields null, and that falls
        // back to false.
        IsFavorite = favorites?.VaultFolderIds.Contains(vault.Id) ?? false;
        VaultId = vault.VaultId;
        VaultFolderId = vault.Id;
        
        // Without its own icon, a folder leaves both icon properties null, with no fallback.
        if (vault.IconFileId != null)
        {
            IconFileId = vault.IconFileId;
            IconFileType = VaultFolderIconFileTypeHandler.TheFileType;
        }
    }

    public SearchItem(VaultItem item, EmployeeFavorite? favorites, IReadOnlyList<AdditionalApp> additionalApps)
    {
        Type = SearchItemType.VaultItem;
        VaultItemType = VaultItem.GetVaultItemType(item);
        Name = item.Name;
        IsFavorite = favorites?.VaultItemIds.Contains(item.Id) ?? false;
        VaultId = item.VaultId;
        VaultFolderId = item.VaultFolderId;
        VaultItemId = item.Id;

        // An item's own icon takes precedence, and the return skips the additional-app fallback
        // below.
        if (item.IconFileId != null)
        {
            IconFileId = item.IconFileId;
            IconFileType = VaultItemIconFileTypeHandler.TheFileType;
            return;
        }
        if (item is VaultItemAdditionalApp vaultItemAdditionalApp)
        {
            // If no app in the list matches the id, both icon properties stay null. If an app
            // matches, the icon type is set even when that app's IconFileId is null.
            var additionalApp = additionalApps.FirstOrDefault(f => f.Id == vaultItemAdditionalApp.AdditionalAppId);
            IconFileId = additionalApp?.IconFileId;
            IconFileType = additionalApp != null ? AdditionalAppIconFileTypeHandler.TheFileType : null;
            return;
        }
    }
    /// <summary>
    /// Only Name is set here, so Type keeps its enum default and every nullable property stays
    /// null.
    /// </summary>
    public SearchItem()
    {
        Name = string.Empty;
    }

    public SearchItemType Type { get; set; }
    public VaultItemType? VaultItemType { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// No constructor sets Hint, so it stays null until it is assigned afterwards.
    /// </summary>
    public string? Hint { get; set; }
    public bool IsFavorite { get; set; }
    public string? VaultId { get; set; }
    public string? VaultFolderId { get; set; }
    public string? VaultItemId { get; set; }
    public string? IconFileId { get; set; }
    public string? IconFileType { get; set; }
}
