/*
 * Performs the file browser operations over FTP or FTPS through a single Rebex Ftp client held in
 * a field. ConnectAsync replaces that client, maps the FTPS security protocol to an SSL mode,
 * connects and logs in. Until it succeeds the field is null, and every operation apart from
 * closing and disposing throws InvalidOperationException. Transfers first compute a total size
 * through FileBrowserHelper, then attach a temporary progress handler to the client for the length
 * of the call. Text reads and writes go through a pooled memory stream, and IsDirectoryAsync
 * drives both downloads and deletes when choosing directory or file handling.
 */
using Microsoft.Extensions.Logging;
using Microsoft.IO;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.ViewComponents;
using SyviDor.Remote.Shared.Extensions;
using Rebex.IO;
using Rebex.Net;
using System.IO;

namespace SyviDor.Remote.Client.Services.FileBrowser;

/// <summary>
/// FTP file browser service that provides file transfer and directory listing capabilities using the FTP protocol.
/// Supports both plain FTP and FTPS (FTP over TLS) connections with various security options.
/// </summary>
/// <remarks>
/// <para>
/// <see cref="FtpService"/> implements <see cref="IFileBrowserService"/> to provide file browser functionality
/// over FTP protocol. It supports both anonymous and authenticated connections, with optional FTPS encryption.
/// </para>
/// <para>
/// This service handles connection management, directory navigation, file transfers (upload/download),
/// file operations (rename, delete), and file content reading/writing. All operations work with the
/// same standardized file item model regardless of the underlying protocol.
/// </para>
/// <para>
/// <b>Security Note:</b> This service implements the <see cref="IDisposable"/> pattern for proper
/// resource management. Ensure that instances are properly disposed of after use to close active connections and release resources.
/// </para>
/// </remarks>
/// <param name="logger">The logger instance for recording operations and errors.</param>
/// <param name="fileBrowserType">The FTP or FTPS type of the file browser.</param>
public class FtpService(ILogger<FtpService> logger, FileBrowserType fileBrowserType) : IFileBrowserService
{
    /// <summary>
    /// Null before the first successful ConnectAsync, after a failed connect and after Dispose;
    /// CloseConnectionAsync disconnects but keeps the instance.
    /// </summary>
    private Ftp? _ftp;

    /// <summary>
    /// Gets a value indicating whether the FTP service has an active connection.
    /// </summary>
    /// <value><see langword="true"/> if connected; otherwise, <see langword="false"/>.</value>
    public bool IsConnected => _ftp?.IsConnected ?? false;

    /// <summary>
    /// Gets the file browser type (FTP or FTPS) for this service instance.
    /// </summary>
    public FileBrowserType BrowserType => fileBrowserType;

    /// <summary>
    /// Connects to an FTP or FTPS server asynchronously.
    /// </summary>
    /// <param name="host">The server hostname or IP address.</param>
    /// <param name="port">The port number to connect to. If <c>null</c>, uses the default FTP/FTPS port.</param>
    /// <param name="credentials">
    /// Optional <see cref="VaultItemFileBrowserCredentials"/> for authentication.
    /// If <c>null</c> or username is empty, attempts anonymous login.
    /// </param>
    /// <param name="securityProtocol">
    /// Optional FTP security protocol to use. Not required for FTP, however it is required for FTPS.
    /// Valid values:
    /// <br/>
    /// <list type="bullet">
    /// <item>
    /// <description>
    /// <b>Implicit</b>: FTPS connection that starts with encryption at TLS layer immediately after connection
    /// and the client-side port is set to 990 by default.
    /// </description>
    /// </item>
    /// <item>
    /// <description>
    /// <b>Explicit</b>: FTPS connection that starts with a plain FTP connection and switches to encryption later
    /// by a AUTH TLS/SSL command(s) and the client-side port is set to 21 by default.
    /// </description>
    /// </item>
    /// </list>
    /// </param>
    /// <returns>A task that represents the asynchronous operation.</returns>
    /// <exception cref="ErrorMessageException">
    /// Thrown when connection or login fails. The exception message contains the error details.
    /// </exception>
    /// <remarks>
    /// <para>
    /// This method establishes a new FTP connection. Any existing connection is automatically
    /// disposed of before creating a new one. The connection uses the specified host, port, and authentication settings.
    /// </para>
    /// <para>
    /// If credentials are provided with an empty username, the method attempts an anonymous login.
    /// If credentials are provided but no password, it attempts login with the username and an empty password.
    /// </para>
    /// </remarks>
    public async Task ConnectAsync(
        string host,
        int? port,
        VaultItemFileBrowserCredentials? credentials,
        FtpSecurityProtocol? securityProtocol = default)
    {
        try
        {
            // Any earlier client, connected or not, is disposed, so repeated calls never leave two
            // clients open.
            _ftp?.Dispose();
            _ftp = new Ftp();

            // Plain FTP ignores the protocol value and uses no TLS, while FTPS needs Implicit or
            // Explicit. A null or other value throws here after the client was created, so the
            // catch below disposes it.
            var sslMode = (securityProtocol, BrowserType) switch
            {
                (FtpSecurityProtocol.Implicit, FileBrowserType.Ftps) => SslMode.Implicit,
                (FtpSecurityProtocol.Explicit, FileBrowserType.Ftps) => SslMode.Explicit,
                (_, FileBrowserType.Ftp) => SslMode.None,
                _ => throw new ArgumentException(Texts.FtpService_ConnectAsync_SecurityTypeRequired),
            };

            // A null, zero or negative port uses the overload without a port, leaving the port
            // choice to the client for the chosen SSL mode.
            if (port.HasValue && port.Value > 0)
            {
                await _ftp.ConnectAsync(host, port.Value, sslMode);
            }
            else
            {
                await _ftp.ConnectAsync(host, sslMode);
            }

            // Login runs only after the connect succeeded; its own ErrorMessageException is also
            // caught below and wrapped once more.
            await LoginAsync(credentials);
        }
        catch (Exception ex)
        {
            // Every failure, including the security check and login, ends here: it is logged, the
            // client is discarded so IsConnected reports false, and the message is rethrown as an
            // ErrorMessageException.
            logger.LogWarning(ex, "FTP connection failed");
            _ftp?.Dispose();
            _ftp = null;
            throw new ErrorMessageException(
                Texts.FileBrowserView_Error_FtpConnectionFailed.Format(ex.Message));
        }
    }

    /// <summary>
    /// Retrieves a list of files and directories in the specified directory.
    /// </summary>
    /// <param name="path">The directory path to list. Use empty string or "/" for the root directory.</param>
    /// <returns>
    /// A collection of <see cref="FileBrowserItemWrapper"/> objects representing the files and
    /// directories in the specified path. Items are sorted with directories first, then by item type and name.
    /// </returns>
    /// <exception cref="InvalidOperationException">Thrown when the service is not connected to an FTP server.</exception>
    /// <remarks>
    /// This method uses the standard FTP LIST command to retrieve directory contents. Directories and
    /// symbolic links are marked as directories. The returned items are sorted to display directories first.
    /// </remarks>
    public async Task<IEnumerable<FileBrowserItemWrapper>> GetDirectoryListingAsync(string path)
    {
        // Every public operation starts with this check, which relies on the field being reset to
        // null after a failed connect and in Dispose.
        if (_ftp == null)
        {
            throw new InvalidOperationException(Texts.FileBrowserService_Error_NotConnected);
        }

        // Lists the given path; that same path is handed to each wrapper along with the raw item.
        var items = await _ftp.GetListAsync(path);

        var fileItems = new List<FileBrowserItemWrapper>();
        foreach (var item in items)
        {
            var fileItem = new FileBrowserItemWrapper(item, path);
            // Symbolic links get IsDirectory set as well, so anything that checks IsDirectory
            // treats them like folders.
            if (fileItem.FtpItemType is FtpItemType.Directory or FtpItemType.Symlink)
            {
                fileItem.IsDirectory = true;
            }

            fileItems.Add(fileItem);
        }

        // Only items whose FtpItemType is Directory get first sort key 0; symlinks, although
        // flagged above, take key 1 along with files. Name is the last tie-breaker. The sequence
        // is deferred and is sorted only when the caller enumerates it.
        return fileItems
            .OrderBy(f => f.FtpItemType == FtpItemType.Directory ? 0 : 1) // Directories first
            .ThenBy(f => f.FtpItemType)
            .ThenBy(f => f.Name);
    }

    /// <summary>
    /// Downloads a file or directory from the FTP server to the local file system.
    /// Supports progress reporting and cancellation.
    /// </summary>
    /// <param name="remotePath">The path on the FTP server to download from.</param>
    /// <param name="localDirectory">The local directory to save the downloaded file(s) to.</param>
    /// <param name="progress">An optional progress reporter for tracking download progress.</param>
    /// <param name="cancellationToken">A cancellation token to cancel the download operation.</param>
    /// <returns>A task that represents the asynchronous operation.</returns>
    /// <exception cref="InvalidOperationException">
    /// Thrown when the service is not connected.
    /// </exception>
    /// <remarks>
    /// If <paramref name="remotePath"/> points to a directory, the entire directory structure
    /// will be recursively downloaded to the local directory. Progress reporting provides
    /// bytes transferred and total size information.
    /// </remarks>
    public async Task DownloadAsync(
        string remotePath, string localDirectory, IProgress<TransferProgressInfo>? progress, CancellationToken cancellationToken)
    {
        if (_ftp == null)
        {
            throw new InvalidOperationException(Texts.FileBrowserService_Error_NotConnected);
        }

        // Two extra round trips come before the transfer: one asks whether the path is a
        // directory, then a recursive size walk follows. Both swallow errors, so a failed query
        // yields false and a total of 0 or a partial sum rather than an exception.
        var isDirectory = await IsDirectoryAsync(remotePath);
        long totalSize = await FileBrowserHelper.CalculateFtpDirectoryAndFileSizeAsync(remotePath, isDirectory, _ftp);

        // Captures totalSize, so every report compares the bytes moved with the size measured
        // before the transfer began; for a 2000-byte file at 500 bytes, the call is Create(500,
        // 2000).
        void OnTransferProgress(object? sender, TransferProgressChangedEventArgs e)
        {
            // Calculate percentage
            var progressInfo = TransferProgressInfo.Create(e.BytesTransferred, totalSize);
            // Report progress
            progress?.Report(progressInfo);
        };
        // Attached only for this call and removed in finally, so a cancelled or failed download
        // leaves no handler that keeps reporting into this progress object.
        _ftp.TransferProgressChanged += OnTransferProgress;
        try
        {
            await _ftp.DownloadAsync(remotePath, localDirectory, ct: cancellationToken);
        }
        finally
        {
            _ftp.TransferProgressChanged -= OnTransferProgress;
        }
    }

    /// <summary>
    /// Uploads a file or directory from the local file system to the FTP server.
    /// Supports progress reporting and cancellation.
    /// </summary>
    /// <param name="localPath">The local file or directory path to upload.</param>
    /// <param name="remoteDirectory">The target directory on the FTP server to upload to.</param>
    /// <param name="progress">An optional progress reporter for tracking upload progress.</param>
    /// <param name="cancellationToken">A cancellation token to cancel the upload operation.</param>
    /// <returns>A task that represents the asynchronous operation.</returns>
    /// <exception cref="InvalidOperationException">
    /// Thrown when the service is not connected.
    /// </exception>
    public async Task UploadAsync(
        string localPath, string remoteDirectory, IProgress<TransferProgressInfo>? progress, CancellationToken cancellationToken)
    {
        if (_ftp == null)
        {
            throw new InvalidOperationException(Texts.FileBrowserService_Error_NotConnected);
        }

        // Measured locally and synchronously before any network work; an unreadable local tree
        // gives 0, and TransferProgressInfo.Create then receives 0 as the total.
        long totalSize = FileBrowserHelper.CalculateLocalDirectoryAndFileSize(localPath);

        void OnTransferProgress(object? sender, TransferProgressChangedEventArgs e)
        {
            // Returns early when no reporter was given, which skips building the progress object
            // at all.
            if (progress == null)
            {
                return;
            }
            var progressInfo = TransferProgressInfo.Create(e.BytesTransferred, totalSize);
            progress.Report(progressInfo);
        };
        // Same attach-then-detach pattern as DownloadAsync, which keeps handlers from piling up on
        // the shared client across transfers.
        _ftp.TransferProgressChanged += OnTransferProgress;
        try
        {
            await _ftp.UploadAsync(localPath, remoteDirectory, ct: cancellationToken);
        }
        finally
        {
            _ftp.TransferProgressChanged -= OnTransferProgress;
        }
    }

    /// <summary>
    /// Renames a file or directory on the FTP server.
    /// </summary>
    /// <param name="oldPath">The current path of the file or directory to rename.</param>
    /// <param name="newPath">The new path for the file or directory.</param>
    /// <returns>A task that represents the asynchronous operation.</returns>
    /// <exception cref="InvalidOperationException">Thrown when the service is not connected to an FTP server.</exception>
    /// <remarks>
    /// This method uses the FTP RENAME command to rename or move files and directories.
    /// The operation can be used for both renaming in place and moving to different directories.
    /// </remarks>
    public async Task RenameAsync(string oldPath, string newPath)
    {
        if (_ftp == null)
        {
            throw new InvalidOperationException(Texts.FileBrowserService_Error_NotConnected);
        }
        await _ftp.RenameAsync(oldPath, newPath);
    }

    /// <summary>
    /// Deletes a file or directory from the FTP server.
    /// </summary>
    /// <param name="path">The path of the file or directory to delete.</param>
    /// <returns>A task that represents the asynchronous operation.</returns>
    /// <exception cref="InvalidOperationException">Thrown when the service is not connected to an FTP server.</exception>
    /// <remarks>
    /// This method automatically detects whether the path refers to a directory or file
    /// and deletes a file, or a directory together with everything it holds.
    /// </remarks>
    public async Task DeleteAsync(string path)
    {
        if (_ftp == null)
        {
            throw new InvalidOperationException(Texts.FileBrowserService_Error_NotConnected);
        }

        // IsDirectoryAsync answers false when the info query fails, so a path that cannot be
        // queried is sent to DeleteFileAsync, and that call's error reaches the caller.
        if (await IsDirectoryAsync(path))
        {
            // Removes the directory together with everything it holds.
            await _ftp.DeleteAsync(path, TraversalMode.Recursive);
        }
        else
        {
            await _ftp.DeleteFileAsync(path);
        }
    }

    /// <summary>
    /// Reads the content of a text file from the FTP server.
    /// </summary>
    /// <param name="path">The path of the text file to read.</param>
    /// <returns>The content of the file as a string.</returns>
    /// <exception cref="InvalidOperationException">Thrown when the service is not connected to an FTP server.</exception>
    /// <remarks>
    /// This method downloads the entire file content and returns it as a string.
    /// Assumes the file contains text content with UTF-8 encoding.
    /// Use this method for configuration files, logs, and other text-based files.
    /// </remarks>
    public async Task<string> ReadTextFileAsync(string path)
    {
        if (_ftp == null)
        {
            throw new InvalidOperationException(Texts.FileBrowserService_Error_NotConnected);
        }
        // The reader is created over the empty stream but reads nothing until the download has
        // filled the stream and it has been rewound.
        await using RecyclableMemoryStream memoryStream = StreamHelper.GetRecyclableStream();
        using var reader = new StreamReader(memoryStream);
        await _ftp.GetFileAsync(path, memoryStream);
        // Rewinding is required because the download leaves the position at the end, where
        // ReadToEndAsync would read nothing.
        memoryStream.Position = 0;
        // StreamReader decodes with its default UTF-8 and honours a byte order mark if the file
        // has one.
        return await reader.ReadToEndAsync();
    }

    /// <summary>
    /// Writes text content to a file on the FTP server.
    /// </summary>
    /// <param name="path">The path where the text file should be created.</param>
    /// <param name="content">The text content to write to the file.</param>
    /// <returns>A task that represents the asynchronous operation.</returns>
    /// <exception cref="InvalidOperationException">Thrown when the service is not connected to an FTP server.</exception>
    /// <remarks>
    /// This method uploads the string content as a text file with UTF-8 encoding.
    /// If the file already exists, it will be overwritten.
    /// </remarks>
    public async Task WriteTextFileAsync(string path, string content)
    {
        if (_ftp == null)
        {
            throw new InvalidOperationException(Texts.FileBrowserService_Error_NotConnected);
        }
        await using RecyclableMemoryStream memoryStream = StreamHelper.GetRecyclableStream();
        // A StreamWriter built without an encoding writes UTF-8 without a byte order mark.
        await using var writer = new StreamWriter(memoryStream);
        await writer.WriteAsync(content);
        // The flush is needed because the writer buffers text; without it the stream could still
        // be empty or truncated when PutFileAsync reads it.
        await writer.FlushAsync();
        // Rewind so the upload starts from the first byte written rather than from the end.
        memoryStream.Position = 0;
        // The writer and the stream are disposed only after this upload completes, in reverse
        // order of declaration.
        await _ftp.PutFileAsync(memoryStream, path);
    }

    /// <summary>
    /// Determines whether the specified remote path refers to a directory or a file.
    /// </summary>
    /// <param name="path">The remote path to check.</param>
    /// <returns><see langword="true"/> if the path refers to a directory; otherwise, <see langword="false"/>.</returns>
    /// <exception cref="InvalidOperationException">Thrown when the service is not connected to an FTP server.</exception>
    /// <remarks>
    /// This method queries the item information of the target path.
    /// If the query fails, the path is treated as a file.
    /// </remarks>
    public async Task<bool> IsDirectoryAsync(string path)
    {
        if (_ftp == null)
        {
            throw new InvalidOperationException(Texts.FileBrowserService_Error_NotConnected);
        }
        try
        {
            // Any failure, such as a missing path or a server that cannot answer the query, falls
            // to the catch and counts as a file.
            var item = await _ftp.GetInfoAsync(path, false);
            return item.IsDirectory;
        }
        catch
        {
            return false; // Can't query, treat as a file
        }
    }

    /// <summary>
    /// Authenticates with the FTP server using the provided credentials.
    /// </summary>
    /// <param name="credentials">The authentication credentials containing username, password, and optional account name.
    /// If <c>null</c> or empty username, performs anonymous login.</param>
    /// <returns>A task that represents the asynchronous operation.</returns>
    /// <exception cref="ErrorMessageException">Thrown when authentication fails.</exception>
    private async Task LoginAsync(VaultItemFileBrowserCredentials? credentials)
    {
        // Returns silently when there is no client; ConnectAsync calls this only after creating
        // one.
        if (_ftp == null)
        {
            return;
        }

        try
        {
            var username = credentials?.Username;
            var password = credentials?.Password;
            var account = credentials?.AccountName;

            // A null, empty or whitespace username logs in as anonymous with a null password,
            // ignoring any password or account in the credentials.
            if (string.IsNullOrWhiteSpace(username))
            {
                // Anonymous login
                await _ftp.LoginAsync("anonymous", null);
            }
            else
            {
                // A blank password logs in with an empty one and ignores the account name; the
                // three-argument overload is used only when both the password and the account are
                // non-blank.
                if (string.IsNullOrWhiteSpace(password))
                {
                    await _ftp.LoginAsync(username, "");
                }
                else if (string.IsNullOrWhiteSpace(account))
                {
                    await _ftp.LoginAsync(username, password);
                }
                else
                {
                    await _ftp.LoginAsync(username, password, account);
                }
            }
        }
        catch (Exception ex)
        {
            // Login errors become an ErrorMessageException here, and ConnectAsync wraps this again
            // in its connection message.
            throw new ErrorMessageException(Texts.FileBrowserView_Error_FtpLoginFailed.Format(ex.Message));
        }
    }

    /// <summary>
    /// Closes the FTP connection asynchronously.
    /// </summary>
    /// <returns>A task that represents the asynchronous operation.</returns>
    /// <remarks>
    /// This method performs a graceful disconnection from the FTP server.
    /// The service can be reconnected later by calling <see cref="ConnectAsync"/> again.
    /// </remarks>
    public async Task CloseConnectionAsync()
    {
        if (_ftp == null)
        {
            return;
        }
        // Disconnects but keeps the client object; a later ConnectAsync disposes it and builds a
        // fresh one, and Dispose can still release it.
        await _ftp.DisconnectAsync();
    }

    /// <summary>
    /// Releases all resources used by the <see cref="FtpService"/>.
    /// </summary>
    /// <remarks>
    /// This method disposes of the underlying FTP client and releases network resources.
    /// It sets the internal FTP reference to <c>null</c> to prevent further use.
    /// </remarks>
    public void Dispose()
    {
        // Clearing the field makes a second call do nothing, and every operation afterwards throws
        // InvalidOperationException until ConnectAsync runs again.
        _ftp?.Dispose();
        _ftp = null;
    }
}
