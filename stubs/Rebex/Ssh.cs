// Stand-in for Rebex's Ssh and Sftp: hands connecting, logging in and SFTP on to SSH.NET. SSH.NET
// connects and logs in as one step, so ConnectAsync opens a first connection only to read the server's
// host key (for Fingerprint) and then drops it; each login connects again and trusts that key only.
using System.IO;
using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Sftp;
using Rebex.IO;

namespace Rebex.Net
{
    sealed class SshServer(string host, int port, byte[] hostKey)
    {
        public byte[] HostKey => hostKey;

        public static async Task<SshServer> ConnectAsync(string host, int port)
        {
            byte[] hostKey = null;
            using var probe = new SshClient(new ConnectionInfo(host, port, "probe", new NoneAuthenticationMethod("probe")));
            probe.HostKeyReceived += (_, e) => { hostKey = e.HostKey; e.CanTrust = false; };
            try { await probe.ConnectAsync(CancellationToken.None); }
            catch (SshConnectionException) when (hostKey != null) { }
            return new SshServer(host, port, hostKey);
        }

        // Logs in with a private key, a password (also answering keyboard-interactive prompts with it),
        // both, or with neither (the "none" method).
        public ConnectionInfo Login(string userName, string password, SshPrivateKey privateKey)
        {
            var methods = new List<AuthenticationMethod>();
            if (privateKey != null)
                methods.Add(new PrivateKeyAuthenticationMethod(userName, new PrivateKeyFile(new MemoryStream(privateKey.Key), privateKey.Password)));
            if (password != null)
            {
                var keyboard = new KeyboardInteractiveAuthenticationMethod(userName);
                keyboard.AuthenticationPrompt += (_, e) => { foreach (var prompt in e.Prompts) prompt.Response = password; };
                methods.AddRange([new PasswordAuthenticationMethod(userName, password), keyboard]);
            }
            if (methods.Count == 0)
                methods.Add(new NoneAuthenticationMethod(userName));
            return new ConnectionInfo(host, port, userName, [.. methods]);
        }

        public void Trust(object sender, HostKeyEventArgs e) => e.CanTrust = e.HostKey.AsSpan().SequenceEqual(hostKey);
    }

    // An Ssh connection's server and login, for an Sftp to log in the same way.
    public class SshSession
    {
        internal SshSession(SshServer server, Func<ConnectionInfo> login) { Server = server; Login = login; }
        internal SshServer Server { get; }
        internal Func<ConnectionInfo> Login { get; }
    }

    public class Ssh : IDisposable
    {
        SshServer _server;
        SshClient _client;

        public bool IsConnected => _client?.IsConnected ?? false;
        internal SshClient Client => _client ?? throw new InvalidOperationException("Not logged in.");
        public SshSession Session { get; private set; }
        public SshFingerprint Fingerprint => _server == null ? null : new(_server.HostKey);
        public async Task ConnectAsync(string serverName, int serverPort = 22) => _server = await SshServer.ConnectAsync(serverName, serverPort);
        public Task LoginAsync(string userName, string password) => LoginAsync(userName, password, null);
        public Task LoginAsync(string userName, SshPrivateKey privateKey) => LoginAsync(userName, null, privateKey);

        async Task LoginAsync(string userName, string password, SshPrivateKey privateKey)
        {
            var server = _server ?? throw new InvalidOperationException("Not connected.");
            var session = new SshSession(server, () => server.Login(userName, password, privateKey));
            _client?.Dispose();
            _client = new SshClient(session.Login());
            _client.HostKeyReceived += server.Trust;
            await _client.ConnectAsync(CancellationToken.None);
            Session = session;
        }

        public void Dispose()
        {
            _client?.Dispose();
            _client = null;
        }
    }

    public class Sftp : FileClient<SftpItem, SftpTransferProgressChangedEventArgs>
    {
        SshServer _server;
        SftpClient _client;

        SftpClient Client => _client ?? throw new InvalidOperationException("Not logged in.");
        public override bool IsConnected => _client?.IsConnected ?? false;
        public async Task ConnectAsync(string serverName, int serverPort = 22) => _server = await SshServer.ConnectAsync(serverName, serverPort);
        public Task LoginAsync(string userName, SshPrivateKey privateKey) => LoginAsync(userName, null, privateKey);

        public async Task LoginAsync(string userName, string password = null, SshPrivateKey privateKey = null)
        {
            var server = _server ?? throw new InvalidOperationException("Not connected.");
            Open(server, server.Login(userName, password, privateKey));
            await _client.ConnectAsync(CancellationToken.None);
        }

        // SSH.NET can't share a connection, so this opens its own, with the Ssh's server and login.
        public void Bind(SshSession session)
        {
            Open(session.Server, session.Login());
            _client.Connect();
        }

        void Open(SshServer server, ConnectionInfo login)
        {
            _client?.Dispose();
            _client = new SftpClient(login);
            _client.HostKeyReceived += server.Trust;
        }

        // The server's realpath, which follows every link in the path.
        public string ResolveSymlink(string path) => Client.Get(path).FullName;

        public override async Task<List<SftpItem>> GetListAsync(string path)
        {
            var items = new List<SftpItem>();
            await foreach (var file in Client.ListDirectoryAsync(path, CancellationToken.None))
                if (file.Name is not ("." or ".."))
                    items.Add(Item(file));
            return items;
        }

        public override async Task<SftpItem> GetInfoAsync(string path, bool nullIfNotFound)
        {
            try { return Item(await Client.GetAsync(path, CancellationToken.None)); }
            catch (SftpPathNotFoundException) when (nullIfNotFound) { return null; }
        }

        public override Task RenameAsync(string fromPath, string toPath) => Client.RenameFileAsync(fromPath, toPath, CancellationToken.None);
        public override Task RemoveDirectoryAsync(string path) => Client.DeleteDirectoryAsync(path, CancellationToken.None);
        public override async Task DeleteFileAsync(string path) => await (await Entry(path)).DeleteAsync(CancellationToken.None);

        // Entry by entry as listed, so a link is removed itself and never followed.
        public override async Task DeleteAsync(string path, TraversalMode traversalMode) => await Delete(await Entry(path));

        async Task Delete(ISftpFile entry)
        {
            if (entry.IsDirectory)
                await foreach (var child in Client.ListDirectoryAsync(entry.FullName, CancellationToken.None))
                    if (child.Name is not ("." or ".."))
                        await Delete(child);
            await entry.DeleteAsync(CancellationToken.None);
        }

        // The path as its folder lists it: a link is the link, not what it points to (Get would follow it).
        async Task<ISftpFile> Entry(string path)
        {
            var (folder, name) = Split(path);
            await foreach (var file in Client.ListDirectoryAsync(folder.Length == 0 ? "." : folder, CancellationToken.None))
                if (file.Name == name)
                    return file;
            throw new SftpPathNotFoundException($"{path} was not found.");
        }

        public override Task DisconnectAsync()
        {
            _client?.Disconnect();
            return Task.CompletedTask;
        }

        public override void Dispose()
        {
            _client?.Dispose();
            _client = null;
        }

        protected override Task ReadAsync(string remotePath, Stream output, Action<long> progress, CancellationToken ct) =>
            Client.DownloadFileAsync(remotePath, output, new Callback<DownloadFileProgressReport>(p => progress((long)p.TotalBytesDownloaded)), ct);

        protected override Task WriteAsync(Stream input, string remotePath, bool overwrite, Action<long> progress, CancellationToken ct) =>
            Client.UploadFileAsync(input, remotePath, overwrite, new Callback<UploadFileProgressReport>(p => progress((long)p.TotalBytesUploaded)), ct);

        protected override async Task CreateDirectoryAsync(string path, CancellationToken ct)
        {
            if (!await Client.ExistsAsync(path, ct))
                await Client.CreateDirectoryAsync(path, ct);
        }

        protected override SftpTransferProgressChangedEventArgs ProgressArgs(long bytesTransferred) => new(bytesTransferred);

        static SftpItem Item(ISftpFile file) => new()
        {
            Name = file.Name,
            Path = file.FullName,
            Length = file.Length,
            Owner = file.UserId.ToString(),
            Group = file.GroupId.ToString(),
            IsDirectory = file.IsDirectory,
            Type = file.IsDirectory ? SftpItemType.Directory
                : file.IsSymbolicLink ? SftpItemType.Symlink
                : file.IsSocket ? SftpItemType.Socket
                : file.IsCharacterDevice ? SftpItemType.CharacterDevice
                : file.IsBlockDevice ? SftpItemType.BlockDevice
                : file.IsNamedPipe ? SftpItemType.Fifo
                : SftpItemType.RegularFile,
        };
    }
}
