using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.ViewComponents;

namespace SyviDor.Remote.Client.Services.FileBrowser;

/// <summary>
/// One connection to a remote file system (SFTP or FTP).
/// </summary>
public interface IFileBrowserService : IDisposable
{
    bool IsConnected { get; }
    Task ConnectAsync(string host, int? port, VaultItemFileBrowserCredentials? credentials, FtpSecurityProtocol? securityProtocol = null);
    Task<IEnumerable<FileBrowserItemWrapper>> GetDirectoryListingAsync(string path);
    Task DownloadAsync(string remotePath, string localDirectory, IProgress<TransferProgressInfo>? progress, CancellationToken cancellationToken);
    Task UploadAsync(string localPath, string remoteDirectory, IProgress<TransferProgressInfo>? progress, CancellationToken cancellationToken);
    Task RenameAsync(string oldPath, string newPath);
    Task DeleteAsync(string path);
    Task<string> ReadTextFileAsync(string path);
    Task WriteTextFileAsync(string path, string content);
    Task<bool> IsDirectoryAsync(string path);
    Task CloseConnectionAsync();
}
