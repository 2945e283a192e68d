/*
 * Turns a server-side VaultHierarchyFolder into a tree node and, by recursion, builds its whole
 * subtree when the node is constructed. Missing text becomes an empty string and missing flags
 * become false. Every child node, at any depth, gets the same user experience service.
 */
using System.Linq;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Services.UserExperience;

namespace SyviDor.Remote.Client.Views.Vaults;

/// <summary>Defines the <see cref="FolderTreeItemViewModel" />.</summary>
public class FolderTreeItemViewModel : TreeItemViewModel
{
    /// <summary>Initializes a new instance of the <see cref="FolderTreeItemViewModel" /> class.</summary>
    /// <param name="folder">The folder<see cref="VaultHierarchyFolder" />.</param>
    /// <param name="userExperienceService">The userExperienceService<see cref="IUserExperienceService" />.</param>
    public FolderTreeItemViewModel(VaultHierarchyFolder folder, IUserExperienceService userExperienceService) : base(userExperienceService)
    {
        Id = folder.Id ?? string.Empty;
        Name = folder.Name ?? string.Empty;
        Description = folder.Description ?? string.Empty;
        IsFavorite = folder.IsFavorite ?? false;
        CanWrite = folder.CanWrite ?? false;
        // A custom icon is kept only when both its file id and file type are present; if either is
        // missing the value is null, and VaultHelper then falls back to a built-in image.
        IconFileIdAndType = folder.IconFileId != null && folder.IconFileType != null ? (folder.IconFileId, folder.IconFileType) : null;

        // Items are added before subfolders, and the finished list is handed to Children in a
        // single call.
        var children = new List<TreeItemViewModel>();
        if(folder.Items != null)
            children.AddRange(folder.Items.Select(i => new ItemTreeItemViewModel(i, userExperienceService)));
        if(folder.SubFolders != null)
            children.AddRange(folder.SubFolders.Select(f => new FolderTreeItemViewModel(f, userExperienceService)));
        Children.ReplaceAllWith(children);
    }
}
