// Stand-in for Rebex's Ftp: hands FTP and FTPS on to FluentFTP. FluentFTP connects and logs in as one
// step, so ConnectAsync only sets the server and its TLS mode, and LoginAsync connects. The server's
// TLS certificate must pass the system's validation.
using System.IO;
using System.Net;
using FluentFTP;
using FluentFTP.Exceptions;
using Rebex.IO;

namespace Rebex.Net
{
    public class Ftp : FileClient<FtpItem, TransferProgressChangedEventArgs>
    {
        AsyncFtpClient _client;

        AsyncFtpClient Client => _client ?? throw new InvalidOperationException("Not connected.");
        public override bool IsConnected => _client?.IsConnected ?? false;
        public Task ConnectAsync(string serverName, SslMode security) => ConnectAsync(serverName, security == SslMode.Implicit ? 990 : 21, security);

        public Task ConnectAsync(string serverName, int serverPort, SslMode security)
        {
            _client?.Dispose();
            _client = new AsyncFtpClient(serverName, serverPort);
            _client.Config.EncryptionMode = security switch
            {
                SslMode.Implicit => FtpEncryptionMode.Implicit,
                SslMode.Explicit => FtpEncryptionMode.Explicit,
                _ => FtpEncryptionMode.None,
            };
            return Task.CompletedTask;
        }

        public Task LoginAsync(string userName, string password, string account = null)
        {
            Client.Credentials = new NetworkCredential(userName, password, account);
            return Client.Connect();
        }

        // The client joins a relative listing path with each item's Path itself, so there Path is the name.
        public override async Task<List<FtpItem>> GetListAsync(string path) =>
            [.. (await Client.GetListing(path)).Select(item => Item(item, path.StartsWith('/') ? item.FullName : item.Name))];

        public override async Task<FtpItem> GetInfoAsync(string path, bool nullIfNotFound)
        {
            var item = await Client.GetObjectInfo(path);
            if (item == null && !nullIfNotFound)
                throw new FileNotFoundException($"{path} was not found.", path);
            return item == null ? null : Item(item, item.FullName);
        }

        public override Task RenameAsync(string fromPath, string toPath) => Client.Rename(fromPath, toPath);

        // RMD, as in SFTP: only an empty directory (FluentFTP's DeleteDirectory empties it first).
        public override async Task RemoveDirectoryAsync(string path)
        {
            var reply = await Client.Execute("RMD " + path);
            if (!reply.Success)
                throw new FtpCommandException(reply);
        }

        public override Task DeleteFileAsync(string path) => Client.DeleteFile(path);

        // A link is removed itself, never followed; a folder is emptied first, hidden entries included.
        public override async Task DeleteAsync(string path, TraversalMode traversalMode)
        {
            var (folder, name) = Split(path);
            var listed = (await Client.GetListing(folder, FtpListOption.AllFiles)).FirstOrDefault(item => item.Name == name);
            if (listed?.Type == FtpObjectType.Link)
                await Client.DeleteFile(folder + name);
            else
                await Delete(folder + name);
        }

        async Task Delete(string directory)
        {
            foreach (var item in await Client.GetListing(directory, FtpListOption.AllFiles))
                if (item.Type == FtpObjectType.Directory)
                    await Delete(Join(directory, item.Name));
                else
                    await Client.DeleteFile(Join(directory, item.Name));
            await RemoveDirectoryAsync(directory);
        }
        public override Task DisconnectAsync() => _client?.Disconnect() ?? Task.CompletedTask;
        public override void Dispose()
        {
            _client?.Dispose();
            _client = null;
        }

        protected override async Task ReadAsync(string remotePath, Stream output, Action<long> progress, CancellationToken ct)
        {
            if (!await Client.DownloadStream(output, remotePath, 0, new Callback<FtpProgress>(p => progress(p.TransferredBytes)), ct))
                throw new IOException($"{remotePath} could not be downloaded.");
        }

        protected override async Task WriteAsync(Stream input, string remotePath, bool overwrite, Action<long> progress, CancellationToken ct)
        {
            var status = await Client.UploadStream(input, remotePath, overwrite ? FtpRemoteExists.Overwrite : FtpRemoteExists.Skip, false, new Callback<FtpProgress>(p => progress(p.TransferredBytes)), ct);
            if (status != FtpStatus.Success)
                throw new IOException(status == FtpStatus.Skipped ? $"{remotePath} exists already." : $"{remotePath} could not be uploaded.");
        }

        protected override Task CreateDirectoryAsync(string path, CancellationToken ct) => Client.CreateDirectory(path, ct);
        protected override TransferProgressChangedEventArgs ProgressArgs(long bytesTransferred) => new(bytesTransferred);

        static FtpItem Item(FtpListItem item, string path) => new()
        {
            Name = item.Name,
            Path = path,
            Length = item.Size,
            Owner = item.RawOwner,
            Group = item.RawGroup,
            IsDirectory = item.Type == FtpObjectType.Directory,
            Type = item.Type switch
            {
                FtpObjectType.Directory => FtpItemType.Directory,
                FtpObjectType.Link => FtpItemType.Symlink,
                _ => FtpItemType.RegularFile,
            },
        };
    }
}
