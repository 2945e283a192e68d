namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

/// <summary>
/// What a move dialog may pick as target: a folder for items, a folder or vault root for folders.
/// </summary>
public enum MoveObjectType
{
    Folder,
    Item,
    FolderAndItem,
}
