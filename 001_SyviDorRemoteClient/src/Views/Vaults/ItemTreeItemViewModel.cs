/*
 * Wraps one VaultHierarchyItem as a leaf node of the vault tree. Text and flags get defaults, as
 * in the folder node, but the item type is required. A collection of connected employees is
 * attached and starts out empty.
 */
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Services.UserExperience;

namespace SyviDor.Remote.Client.Views.Vaults;

/// <summary>Defines the <see cref="ItemTreeItemViewModel" />.</summary>
public class ItemTreeItemViewModel : TreeItemViewModel
{
    /// <summary>Initializes a new instance of the <see cref="ItemTreeItemViewModel" /> class.</summary>
    /// <param name="item">The item<see cref="VaultHierarchyItem" />.</param>
    /// <param name="userExperienceService">The userExperienceService<see cref="IUserExperienceService" />.</param>
    public ItemTreeItemViewModel(VaultHierarchyItem item, IUserExperienceService userExperienceService) : base(userExperienceService)
    {
        Id = item.Id ?? string.Empty;
        Name = item.Name ?? string.Empty;
        Description = item.Description ?? string.Empty;
        // Unlike the other fields, a missing type has no default: construction throws
        // InvalidOperationException. Every item node therefore carries a real VaultItemType, which
        // VaultHelper matches on to choose an icon.
        Type = item.Type ?? throw new InvalidOperationException();
        IsFavorite = item.IsFavorite ?? false;
        CanWrite = item.CanWrite ?? false;
        // Both icon file id and file type must be present; otherwise the value is null and a
        // built-in icon is used instead.
        IconFileIdAndType = item.IconFileId != null && item.IconFileType != null ? (item.IconFileId, item.IconFileType) : null;
        // Starts empty; nothing in this class adds to it.
        ConnectedEmployees = new SyviDorObservableCollection<Employee>();
    }

    /// <summary>Gets the Type.</summary>
    public VaultItemType Type { get; }

    /// <summary>Gets the ConnectedEmployees.</summary>
    public SyviDorObservableCollection<Employee> ConnectedEmployees { get; }
}
