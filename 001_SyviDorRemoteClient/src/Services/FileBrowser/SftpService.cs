/*
 * Wraps a single Rebex Sftp client behind the file-browser service interface: connecting and
 * logging in, listing folders, transfers, rename, delete and reading or writing text files.
 * ConnectAsync or ConnectWithSshAsync must run first, and each replaces any earlier client. Every
 * other operation throws InvalidOperationException while the shared _sftp field is null. Listings
 * wrap each entry and resolve symlinks to decide whether they open as folders. Transfers compute a
 * total size up front, then forward the client's progress events as TransferProgressInfo for the
 * length of one call, and text files pass through an in-memory stream instead of temporary files.
 */
using Microsoft.Extensions.Logging;
using Microsoft.IO;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.ViewComponents;
using SyviDor.Remote.Shared.Extensions;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using System.IO;

namespace SyviDor.Remote.Client.Services.FileBrowser;
public class SftpService : IFileBrowserService
{
    private readonly ILogger<SftpService> _logger;
    /// <summary>
    /// The one client that every operation uses; it is null before connecting, after a failed
    /// connect and after Dispose.
    /// </summary>
    private Sftp? _sftp;

    public SftpService(ILogger<SftpService> logger)
    {
        _logger = logger;
    }

    /// <summary>
    /// Reads false both when no client exists and when the existing client has lost its connection.
    /// </summary>
    public bool IsConnected => _sftp?.IsConnected ?? false;
    public FileBrowserType BrowserType => FileBrowserType.Sftp;

    public async Task ConnectAsync(string host, int? port, VaultItemFileBrowserCredentials? credentials, FtpSecurityProtocol? securityProtocol = null)
    {
        try
        {
            // Disposing the previous client first means a reconnect never leaves an old session
            // open next to the new one.
            _sftp?.Dispose();
            // A null, zero or negative port takes the overload without a port, so the library's
            // default port is used.
            _sftp = new Sftp();

            // Connect to server
            if (port != null && port > 0)
                await _sftp.ConnectAsync(host, port.Value);
            else
                await _sftp.ConnectAsync(host);

            // Login with credentials
            await LoginAsync(credentials);
        }
        catch (Exception ex)
        {
            // Any failure, including a login error already wrapped by LoginAsync, is logged and
            // the half-built client is dropped so IsConnected reads false. The caller then gets a
            // connection-failed message with the original exception kept as inner.
            _logger.LogWarning(ex, "SFTP connection failed");
            _sftp?.Dispose();
            _sftp = null;
            throw new ErrorMessageException(Texts.FileBrowserView_Error_SftpConnectionFailed, ex);
        }
    }

    public async Task ConnectWithSshAsync(Ssh ssh)
    {
        try
        {
            _sftp?.Dispose();
            _sftp = new Sftp();

            // Bind runs SFTP over the session of an SSH connection that is already open, so no
            // separate connect or login happens here.
            _sftp.Bind(ssh.Session);
            await Task.CompletedTask; // SSH is already connected
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "SFTP initialization with SSH failed");
            _sftp?.Dispose();
            _sftp = null;
            // Unlike ConnectAsync, the failure text embeds ex.Message and no inner exception is
            // kept.
            throw new ErrorMessageException(Texts.FileBrowserView_Error_ConnectionFailed.Format(ex.Message));
        }
    }

    public async Task<IEnumerable<FileBrowserItemWrapper>> GetDirectoryListingAsync(string path)
    {
        if (_sftp == null)
            throw new InvalidOperationException(Texts.FileBrowserService_Error_NotConnected);

        var items = await _sftp.GetListAsync(path);

        // Wrap items and determine directory status
        var wrappers = new List<FileBrowserItemWrapper>();
        foreach (var item in items)
        {
            // Directories are flagged from their listed type, and symlinks need extra server calls
            // on their target; other item types are not touched here.
            var wrapper = new FileBrowserItemWrapper(item);

            // Check if the item is a directory
            if (wrapper.SftpItemType == SftpItemType.Directory)
            {
                wrapper.IsDirectory = true;
            }
            else if (wrapper.SftpItemType == SftpItemType.Symlink)
            {
                // For symlinks, resolve the target and check if it's a directory
                try
                {
                    var targetPath = wrapper.SftpItemType == SftpItemType.Symlink
                        ? _sftp.ResolveSymlink(wrapper.Path)
                        : wrapper.Path;
                    // Info on the resolved target, not on the link, decides whether a symlink
                    // opens as a folder. A dangling or unreadable target lands in the catch and is
                    // shown as a file.
                    var targetInfo = await _sftp.GetInfoAsync(targetPath, false);
                    wrapper.IsDirectory = targetInfo.IsDirectory;
                }
                catch
                {
                    // If we can't resolve or access the symlink target, treat it as a file
                    wrapper.IsDirectory = false;
                }
            }

            wrappers.Add(wrapper);
        }

        // Sort: directories first, then by item type and name
        return wrappers
            .OrderBy(f => f.SftpItemType == SftpItemType.Directory ? 0 : 1)
            .ThenBy(f => f.SftpItemType)
            .ThenBy(f => f.Name);
    }


    public async Task DownloadAsync(string remotePath, string localDirectory, IProgress<TransferProgressInfo>? progress, CancellationToken cancellationToken)
    {
        if (_sftp == null)
            throw new InvalidOperationException(Texts.FileBrowserService_Error_NotConnected);

        // Calculate total size: if directory, sum all files; if file, get its size
        var isDirectory = await IsDirectoryAsync(remotePath);
        // The size is computed before the transfer so every percentage shares one denominator; a
        // failed directory check counts as a file, because IsDirectoryAsync returns false on any
        // error.
        var totalSize = await FileBrowserHelper.CalculateSftpDirectoryAndFileSizeAsync(remotePath, isDirectory, _sftp);

        // The handler is kept in a local so the same delegate can be removed afterwards; a null
        // progress simply skips reporting.
        EventHandler<SftpTransferProgressChangedEventArgs> progressHandler = (sender, e) =>
        {
            // For example, with totalSize 2048 and e.BytesTransferred 512, the reported snapshot
            // shows 25 percent.
            var progressInfo = TransferProgressInfo.Create(e.BytesTransferred, totalSize);
            progress?.Report(progressInfo);
        };

        // Attach progress event handler
        _sftp.TransferProgressChanged += progressHandler;

        try
        {
            // Recursive traversal copies a whole folder tree into localDirectory, and existing
            // local files are overwritten without asking.
            await _sftp.DownloadAsync(remotePath, localDirectory, TraversalMode.Recursive, TransferMethod.Copy, ActionOnExistingFiles.OverwriteAll, cancellationToken);
        }
        finally
        {
            // Detach progress event handler
            _sftp.TransferProgressChanged -= progressHandler;
        }
    }

    /// <summary>
    /// Same transfer as the overload below, but with no progress reporting and no cancellation
    /// token, so the caller can't stop it.
    /// </summary>
    public async Task UploadAsync(string localPath, string remoteDirectory)
    {
        if (_sftp == null)
            throw new InvalidOperationException(Texts.FileBrowserService_Error_NotConnected);

        await _sftp.UploadAsync(localPath, remoteDirectory, TraversalMode.Recursive, TransferMethod.Copy, ActionOnExistingFiles.OverwriteAll);
    }

    public async Task UploadAsync(string localPath, string remoteDirectory, IProgress<TransferProgressInfo>? progress, CancellationToken cancellationToken)
    {
        if (_sftp == null)
            throw new InvalidOperationException(Texts.FileBrowserService_Error_NotConnected);

        // Calculate total size: if directory, sum all files; if file, get its size
        var totalSize = FileBrowserHelper.CalculateLocalDirectoryAndFileSize(localPath);

        // The total comes from the local files before uploading, so the server is not asked for
        // any sizes.
        EventHandler<SftpTransferProgressChangedEventArgs> progressHandler = (sender, e) =>
        {
            var progressInfo = TransferProgressInfo.Create(e.BytesTransferred, totalSize);
            progress?.Report(progressInfo);
        };

        // Attach progress event handler
        _sftp.TransferProgressChanged += progressHandler;

        // Removal in finally matters because the event belongs to the shared client: without it, a
        // later transfer would also report into this progress object.
        try
        {
            await _sftp.UploadAsync(localPath, remoteDirectory, TraversalMode.Recursive, TransferMethod.Copy, ActionOnExistingFiles.OverwriteAll, cancellationToken);
        }
        finally
        {
            // Detach progress event handler
            _sftp.TransferProgressChanged -= progressHandler;
        }
    }

    public async Task RenameAsync(string oldPath, string newPath)
    {
        if (_sftp == null)
            throw new InvalidOperationException(Texts.FileBrowserService_Error_NotConnected);

        // Both arguments are full remote paths, passed to the server unchanged.
        await _sftp.RenameAsync(oldPath, newPath);
    }

    public async Task DeleteAsync(string path)
    {
        if (_sftp == null)
            throw new InvalidOperationException(Texts.FileBrowserService_Error_NotConnected);

        // Picks the server call by item type. Because IsDirectoryAsync turns errors into false, an
        // unreadable path goes to DeleteFileAsync and its error surfaces from there.
        var isDirectory = await IsDirectoryAsync(path);
        if (isDirectory)
        {
            await _sftp.DeleteAsync(path, TraversalMode.Recursive);
        }
        else
        {
            await _sftp.DeleteFileAsync(path);
        }
    }

    public async Task<string> ReadTextFileAsync(string path)
    {
        if (_sftp == null)
            throw new InvalidOperationException(Texts.FileBrowserService_Error_NotConnected);

        // The whole file is held in memory, so its size is bounded by what the process can
        // allocate.
        await using var memoryStream = StreamHelper.GetRecyclableStream();

        // Download file to memory stream
        await _sftp.GetFileAsync(path, memoryStream);
        // Rewinding is required because the download leaves the position at the end, where the
        // reader would return an empty string.
        memoryStream.Position = 0;

        // Convert to string
        using var reader = new StreamReader(memoryStream);
        // StreamReader's defaults decode as UTF-8 unless a byte order mark in the data says
        // otherwise.
        return await reader.ReadToEndAsync();
    }

    public async Task WriteTextFileAsync(string path, string content)
    {
        if (_sftp == null)
            throw new InvalidOperationException(Texts.FileBrowserService_Error_NotConnected);

        await using var memoryStream = StreamHelper.GetRecyclableStream();

        // Write content to memory stream
        await using var writer = new StreamWriter(memoryStream);
        // StreamWriter's default encoding is UTF-8 without a byte order mark, so that is the
        // encoding of the uploaded file.
        await writer.WriteAsync(content);
        // Flushing moves the writer's buffered characters into the stream before it is rewound;
        // without it the upload could be empty or cut short.
        await writer.FlushAsync();

        // Upload from memory stream
        memoryStream.Position = 0;
        await _sftp.PutFileAsync(memoryStream, path);
    }

    /// <summary>
    /// Returns false for files and also for any path whose info lookup throws, so callers can't
    /// tell a missing or unreadable path from a file.
    /// </summary>
    public async Task<bool> IsDirectoryAsync(string path)
    {
        if (_sftp == null)
            throw new InvalidOperationException(Texts.FileBrowserService_Error_NotConnected);

        try
        {
            var info = await _sftp.GetInfoAsync(path, false);
            return info.IsDirectory;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Chooses the authentication call from the credentials that are present, checked in this
    /// order: key with password, key alone, password alone, then username only.
    /// </summary>
    private async Task LoginAsync(VaultItemFileBrowserCredentials? credentials)
    {
        // With no client it returns silently; ConnectAsync always creates one before calling here.
        if (_sftp == null)
            return;

        try
        {
            var username = credentials?.Username;
            var password = credentials?.Password;
            var privateKey = credentials?.PrivateKey;

            // A blank or whitespace-only username counts as missing. This throw sits inside the
            // try, so its text ends up inside the login-failed message.
            if (string.IsNullOrWhiteSpace(username))
                throw new ErrorMessageException(Texts.FileBrowserView_Error_UsernameRequired);

            // Determine authentication method
            if (privateKey != null && !string.IsNullOrWhiteSpace(password))
            {
                // Private key together with password
                var sshPrivateKey = new SshPrivateKey(privateKey, null);
                // A non-blank password is sent along with the key, while the key itself is loaded
                // with a null passphrase.
                await _sftp.LoginAsync(username, password, sshPrivateKey);
            }
            else if (privateKey != null)
            {
                // Private key without passphrase
                var sshPrivateKey = new SshPrivateKey(privateKey, null);
                await _sftp.LoginAsync(username, sshPrivateKey);
            }
            else if (!string.IsNullOrWhiteSpace(password))
            {
                // Password authentication
                await _sftp.LoginAsync(username, password);
            }
            else
            {
                // Try anonymous or keyboard-interactive
                await _sftp.LoginAsync(username);
            }
        }
        catch (Exception ex)
        {
            // All login errors become one message type that carries only ex.Message, and
            // ConnectAsync wraps it once more.
            throw new ErrorMessageException(Texts.FileBrowserView_Error_SftpLoginFailed.Format(ex.Message));
        }
    }

    public async Task CloseConnectionAsync()
    {
        if (_sftp == null)
            return;

        // Disconnects but keeps the client object, so IsConnected turns false and a later connect
        // still disposes and replaces it.
        await _sftp.DisconnectAsync();
    }

    /// <summary>
    /// A second call finds _sftp null and does nothing.
    /// </summary>
    public void Dispose()
    {
        _sftp?.Dispose();
        _sftp = null;
    }
}
