/*
 * Base node for the vault and folder tree, holding identity, display text, permissions, favorite
 * flag and icon reference in change-notifying properties. The Children collection keeps each
 * child's Parent in sync as items are added or removed. User changes to Expanded are saved through
 * the user-experience service under the node's Id, while AdvancedSetExpanded changes the same
 * value without saving it.
 */
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Services.UserExperience;
using SyviDor.Remote.Shared.Extensions;

using System.Collections.Generic;

namespace SyviDor.Remote.Client.Views.Vaults;

public abstract class TreeItemViewModel : ViewModelBase
{
    private readonly IUserExperienceService _userExperienceService;
    public SyviDorObservableCollection<TreeItemViewModel> Children { get; } = [];

    protected TreeItemViewModel(IUserExperienceService userExperienceService)
    {
        _userExperienceService = userExperienceService;

        // Any node added to Children gets this node as its Parent, and any node removed loses it.
        // That keeps upward links correct without callers setting Parent themselves.
        Children.ItemAdded += (s, e) => e.Item.Parent = this;
        Children.ItemRemoved += (s, e) => e.Item.Parent = null;
    }

    public string Id
    {
        get => GetValue<string>();
        protected set => SetValue(value);
    }

    public string Name
    {
        get => GetValue<string>();
        protected set => SetValue(value);
    }

    public string Description
    {
        get => GetValue<string>();
        protected set => SetValue(value);
    }

    public bool Expanded
    {
        get => GetValue<bool>();
        set
        {
            SetValue(value);
            // Every set is saved, even when the value did not change, and the Id must already be
            // assigned for the saved state to match this node.
            _userExperienceService.SetLastNavigationFoldersState(Id, value);
        }
    }

    public bool IsFavorite
    {
        get => GetValue<bool>();
        protected set => SetValue(value);
    }

    public bool CanWrite
    {
        get => GetValue<bool>();
        protected set => SetValue(value);
    }

    public (string FileId, string Type)? IconFileIdAndType
    {
        get => GetValue<(string FileId, string Type)?>();
        protected set => SetValue(value);
    }

    public TreeItemViewModel? Parent
    {
        get => GetValue<TreeItemViewModel?>();
        set => SetValue(value);
    }

    /// <summary>
    /// Carries out tree operations such as moves; set on the root, inherited by every node below.
    /// </summary>
    public ITreeItemBackend Backend
    {
        get => _backend ?? Parent?.Backend ?? throw new InvalidOperationException("The tree has no backend.");
        set => _backend = value;
    }

    private ITreeItemBackend? _backend;

    public IEnumerable<TreeItemViewModel> DescendantChildren()
    {
        // Starts from Children, so the result holds every node below this one but not this node
        // itself.
        return Children.Flatten(c => c.Children);
    }

    /// <summary>
    /// Raises the same change notification as Expanded but skips SetLastNavigationFoldersState, so
    /// restoring a state does not write it back.
    /// </summary>
    public void AdvancedSetExpanded(bool expanded)
    {
        SetValue(expanded, nameof(Expanded));
    }
}
