/*
 * Turns Rebex SFTP and FTP listing entries into one bindable item for the file browser. It copies
 * name, path, size, group, owner and the directory flag, and maps each protocol's item kind onto
 * the shared FileItemType. Only the protocol-specific type matching the source is set; the other
 * keeps its default. HasChildren always starts false.
 */
using Rebex.IO;
using Rebex.Net;

using SyviDor.Remote.Client.Common;

namespace SyviDor.Remote.Client.ViewComponents;

public class FileBrowserItemWrapper : ViewModelBase
{
    public FileBrowserItemWrapper(SftpItem sftpItem)
    {
        Name = sftpItem.Name;
        // SFTP items already carry their full path, so it is taken as is.
        Path = sftpItem.Path;
        Length = sftpItem.Length;
        Group = sftpItem.Group;
        Owner = sftpItem.Owner;
        SftpItemType = sftpItem.Type;
        ItemType = ConvertSftpType(sftpItem.Type);
        IsDirectory = sftpItem.IsDirectory;
        HasChildren = false;
    }

    public FileBrowserItemWrapper(FtpItem ftpItem, string path)
    {
        Name = ftpItem.Name;
        // If the listing path is empty, "/" or absolute, the item's own Path is used. Otherwise
        // the two are joined with "/". For example, path "docs" and item Path "a.txt" give
        // "docs/a.txt", while path "/home" leaves the item's Path unchanged.
        Path = string.IsNullOrEmpty(path) || string.Equals(path, "/", StringComparison.Ordinal) || path.StartsWith('/')
            ? ftpItem.Path
            : path + "/" + ftpItem.Path;
        Length = ftpItem.Length;
        Group = ftpItem.Group;
        Owner = ftpItem.Owner;
        FtpItemType = ftpItem.Type;
        ItemType = ConvertFtpType(ftpItem.Type);
        IsDirectory = ftpItem.IsDirectory;
        HasChildren = false;
    }

    public string Name { get => GetValue<string>(); set => SetValue(value); }

    public string Path { get => GetValue<string>(); set => SetValue(value); }

    public long Length { get => GetValue<long>(); set => SetValue(value); }

    public string Group { get => GetValue<string>(); set => SetValue(value); }

    public string Owner { get => GetValue<string>(); set => SetValue(value); }

    public SftpItemType SftpItemType { get => GetValue<SftpItemType>(); set => SetValue(value); }

    public FtpItemType FtpItemType { get => GetValue<FtpItemType>(); set => SetValue(value); }

    public bool IsDirectory { get => GetValue<bool>(); set => SetValue(value); }

    public bool HasChildren { get => GetValue<bool>(); set => SetValue(value); }

    public FileItemType ItemType { get => GetValue<FileItemType>(); set => SetValue(value); }

    /// <summary>
    /// Any SFTP kind not listed, including ones added later, maps to Unknown.
    /// </summary>
    private static FileItemType ConvertSftpType(SftpItemType type) => type switch
    {
        SftpItemType.RegularFile => FileItemType.RegularFile,
        SftpItemType.Directory => FileItemType.Directory,
        SftpItemType.Symlink => FileItemType.Symlink,
        SftpItemType.Socket => FileItemType.Socket,
        SftpItemType.CharacterDevice => FileItemType.CharacterDevice,
        SftpItemType.BlockDevice => FileItemType.BlockDevice,
        SftpItemType.Fifo => FileItemType.Fifo,
        _ => FileItemType.Unknown
    };

    /// <summary>
    /// FTP listings separate only regular files, directories and symlinks. Everything else becomes
    /// Unknown.
    /// </summary>
    private static FileItemType ConvertFtpType(FtpItemType type) => type switch
    {
        FtpItemType.RegularFile => FileItemType.RegularFile,
        FtpItemType.Directory => FileItemType.Directory,
        FtpItemType.Symlink => FileItemType.Symlink,
        _ => FileItemType.Unknown
    };
}
