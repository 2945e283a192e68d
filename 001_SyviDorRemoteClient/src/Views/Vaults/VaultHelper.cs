/*
 * Picks icons and a sort order for three kinds of vault entries: tree nodes, select-list entries
 * and search results. Each public overload reduces its input to the same set of flags plus an
 * optional custom icon file. It passes them to one private method, so all views share one icon
 * priority. The sorting overloads work the same way, through one private comparer.
 */
using System.Windows.Media;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.ViewComponents;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Views.Vaults;

public static class VaultHelper
{
    /// <summary>
    /// Item-type flags are true only for ItemTreeItemViewModel nodes. A null item makes every flag
    /// false and the icon null, so the result is null.
    /// </summary>
    public static ImageSource? GetImage(TreeItemViewModel? item, IFilesApiService? filesApiService)
    {
        return GetImage(filesApiService,
            item?.IsFavorite ?? false,
            item is VaultTreeItemViewModel,
            item is FolderTreeItemViewModel,
            item is ItemTreeItemViewModel,
            item is ItemTreeItemViewModel { Type: VaultItemType.Rdp },
            item is ItemTreeItemViewModel { Type: VaultItemType.Ssh },
            item is ItemTreeItemViewModel { Type: VaultItemType.Vnc },
            item is ItemTreeItemViewModel { Type: VaultItemType.Website },
            item is ItemTreeItemViewModel { Type: VaultItemType.TeamViewer },
            item is ItemTreeItemViewModel { Type: VaultItemType.Supremo },
            item is ItemTreeItemViewModel { Type: VaultItemType.AdditionalApp },
            item is ItemTreeItemViewModel { Type: VaultItemType.FileBrowser },
            item?.IconFileIdAndType
        );
    }

    /// <summary>
    /// With a null item, each ItemType comparison is false, so no type flag is set.
    /// </summary>
    public static ImageSource? GetImage(SelectItemViewModel? item, IFilesApiService? filesApiService)
    {
        return GetImage(filesApiService,
            item?.IsFavorite ?? false,
            item?.IsVault ?? false,
            item?.IsFolder ?? false,
            item?.IsItem ?? false,
            item?.ItemType == VaultItemType.Rdp,
            item?.ItemType == VaultItemType.Ssh,
            item?.ItemType == VaultItemType.Vnc,
            item?.ItemType == VaultItemType.Website,
            item?.ItemType == VaultItemType.TeamViewer,
            item?.ItemType == VaultItemType.Supremo,
            item?.ItemType == VaultItemType.AdditionalApp,
            item?.ItemType == VaultItemType.FileBrowser,
            item?.IconFileIdAndType
        );
    }

    /// <summary>
    /// Here the type flags come from VaultItemType alone, whatever the search item's Type is. Vault
    /// and folder are checked first in the shared method, so for those entries the type flags do
    /// not change the result.
    /// </summary>
    public static ImageSource? GetImage(SearchItem? item, IFilesApiService? filesApiService)
    {
        return GetImage(filesApiService,
            item?.IsFavorite ?? false,
            item?.Type == SearchItemType.Vault,
            item?.Type == SearchItemType.VaultFolder,
            item?.Type == SearchItemType.VaultItem,
            item?.VaultItemType == VaultItemType.Rdp,
            item?.VaultItemType == VaultItemType.Ssh,
            item?.VaultItemType == VaultItemType.Vnc,
            item?.VaultItemType == VaultItemType.Website,
            item?.VaultItemType == VaultItemType.TeamViewer,
            item?.VaultItemType == VaultItemType.Supremo,
            item?.VaultItemType == VaultItemType.AdditionalApp,
            item?.VaultItemType == VaultItemType.FileBrowser,
            item is { IconFileId: not null, IconFileType: not null } ? (item.IconFileId, item.IconFileType) : null
        );
    }

    /// <summary>
    /// Takes the first matching rule, in this order: custom icon file, favorite, vault, folder,
    /// each specific item type, then generic item. For example, a favorite RDP item without a
    /// custom icon gets the Favorite image, not RemoteDesktop.
    /// </summary>
    private static ImageSource? GetImage(IFilesApiService? filesApiService, bool isFavorite, bool isVault, bool isVaultFolder, bool isVaultItem,
        bool isRdp, bool isSsh, bool isVnc, bool isWebsite, bool isTeamViewer, bool isSupremo, bool isAdditionalApp, bool isFileBrowser,
        (string FileId, string FileType)? iconFile)
    {
        // A custom icon is used only when a files service is also supplied; without one, the
        // built-in images below apply even if an icon file is set.
        if(iconFile != null && filesApiService != null)
            return filesApiService.GetImageFile(iconFile.Value.FileType, iconFile.Value.FileId);
        if(isFavorite)
            return ResourcesHelper.GetImage(Resource.Favorite);
        if(isVault)
            return ResourcesHelper.GetImage(Resource.Vault);
        if(isVaultFolder)
            return ResourcesHelper.GetImage(Resource.VaultFolder);
        if(isRdp)
            return ResourcesHelper.GetImage(Resource.RemoteDesktop);
        if(isSsh)
            return ResourcesHelper.GetImage(Resource.SSH);
        if(isVnc)
            return ResourcesHelper.GetImage(Resource.VNC);
        if(isWebsite)
            return ResourcesHelper.GetImage(Resource.Website);
        if(isTeamViewer)
            return ResourcesHelper.GetImage(Resource.TeamViewer);
        if(isSupremo)
            return ResourcesHelper.GetImage(Resource.Supremo);
        if(isAdditionalApp)
            return ResourcesHelper.GetImage(Resource.AdditionalApp);
        if(isFileBrowser)
            return ResourcesHelper.GetImage(Resource.FileBrowser);
        // This comes after all specific types, so it catches items whose type matches none of the
        // listed ones.
        if(isVaultItem)
            return ResourcesHelper.GetImage(Resource.VaultItem);
        // Reached only when no flag is set and there is no usable custom icon, for example with a
        // null item.
        return null;
    }

    /// <summary>
    /// Compatible with Comparison&lt;TreeItemViewModel&gt;. Vault nodes are neither folder nor
    /// item, so they sort by favorite and name only.
    /// </summary>
    public static int CustomSort(TreeItemViewModel value1, TreeItemViewModel value2)
    {
        return CustomSort((value1 is FolderTreeItemViewModel, value1 is ItemTreeItemViewModel, value1.Name, value1.IsFavorite),
            (value2 is FolderTreeItemViewModel, value2 is ItemTreeItemViewModel, value2.Name, value2.IsFavorite));
    }

    public static int CustomSort(SelectItemViewModel value1, SelectItemViewModel value2)
    {
        return CustomSort((value1.IsFolder, value1.IsItem, value1.Name, value1.IsFavorite),
            (value2.IsFolder, value2.IsItem, value2.Name, value2.IsFavorite));
    }

    /// <summary>
    /// Folders come before items, then favorites before non-favorites, then names compare ordinally
    /// and ignore case.
    /// </summary>
    private static int CustomSort((bool IsFolder, bool IsItem, string Name, bool IsFavorite) item1, (bool IsFolder, bool IsItem, string Name, bool IsFavorite) item2)
    {
        // Folder-versus-item wins over favorites. For example, a non-favorite folder "beta"
        // against a favorite item "Alpha" gives -1. Two non-favorite items "alpha" and "Beta" fall
        // through to the name comparison, which is negative, so "alpha" comes first.
        return item1 switch
        {
            { IsFolder: true } when item2.IsItem => -1,
            { IsItem: true } when item2.IsFolder => 1,
            { IsFavorite: true } when !item2.IsFavorite => -1,
            { IsFavorite: false } when item2.IsFavorite => 1,
            _ => string.Compare(item1.Name, item2.Name, StringComparison.OrdinalIgnoreCase)
        };
    }
}
