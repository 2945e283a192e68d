/*
 * Builds a top-level tree node from a VaultHierarchy, turning null fields into an empty string or
 * false, and creates FolderTreeItemViewModel children from its folders.
 */
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Services.UserExperience;

using System.Linq;

namespace SyviDor.Remote.Client.Views.Vaults;

public class VaultTreeItemViewModel : TreeItemViewModel
{
    public VaultTreeItemViewModel(VaultHierarchy vault, IUserExperienceService userExperienceService) : base(userExperienceService)
    {
        Id = vault.VaultId ?? string.Empty;
        Name = vault.VaultName ?? string.Empty;
        Description = vault.VaultDescription ?? string.Empty;
        // Vault nodes always start expanded, and because AdvancedSetExpanded is used, this default
        // is never saved as navigation state.
        AdvancedSetExpanded(true);
        IsFavorite = vault.IsFavorite ?? false;
        CanWrite = vault.CanWrite ?? false;
        // A vault with null Folders simply has no children.
        if (vault.Folders != null)
        {
            Children.ReplaceAllWith(vault.Folders.Select(f => new FolderTreeItemViewModel(f, userExperienceService)));
        }
    }
}
