namespace SyviDor.Remote.Client.ViewComponents;

public enum FileItemType
{
    RegularFile,
    Directory,
    Symlink,
    BlockDevice,
    CharacterDevice,
    Fifo,
    Socket,
    Unknown,
}
