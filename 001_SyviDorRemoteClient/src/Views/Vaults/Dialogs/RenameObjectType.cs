namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public enum RenameObjectType
{
    Vault,
    Folder,
    Item,
    DuplicateFolder,
    DuplicateItem,
}
