namespace SyviDor.Remote.Client.Views.Vaults;

/// <summary>
/// Server side of the vault tree's drag and drop.
/// </summary>
public interface ITreeItemBackend
{
    Task MoveTreeItem(TreeItemViewModel item, TreeItemViewModel newParent, int position);
}
