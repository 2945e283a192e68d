// Stand-in for Rebex SSH/SFTP/FTP and terminal control (served only with a paid licence, so not used):
// only the members this client calls. Ssh and Sftp hand the work on to SSH.NET (Ssh.cs), Ftp to
// FluentFTP (Ftp.cs); this file has what they share. The terminal control binds to an Ssh by opening
// an SSH.NET shell on its connection; scripting types into that shell. It draws no remote output.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using Renci.SshNet;
using Rebex.IO;
using Rebex.Security.Certificates;

namespace Rebex
{
    public static class Licensing { public static string Key { get; set; } }
}

namespace Rebex.IO
{
    public enum TraversalMode { Recursive }
    public enum TransferMethod { Copy }
    public enum ActionOnExistingFiles { ThrowException, OverwriteAll }
}

namespace Rebex.Security.Certificates
{
    public enum SignatureHashAlgorithm { MD5, SHA256, SHA512 }
}

namespace Rebex.Net
{
    public enum SslMode { None, Implicit, Explicit }
    public enum SftpItemType { RegularFile, Directory, Symlink, Socket, CharacterDevice, BlockDevice, Fifo }
    public enum FtpItemType { RegularFile, Directory, Symlink }

    public class TransferProgressChangedEventArgs(long bytesTransferred) : EventArgs { public long BytesTransferred { get; } = bytesTransferred; }
    public class SftpTransferProgressChangedEventArgs(long bytesTransferred) : TransferProgressChangedEventArgs(bytesTransferred);

    public abstract class FileItem
    {
        public string Name { get; init; }
        public string Path { get; init; }
        public long Length { get; init; }
        public string Owner { get; init; }
        public string Group { get; init; }
        public bool IsDirectory { get; init; }
    }
    public class SftpItem : FileItem { public SftpItemType Type { get; init; } }
    public class FtpItem : FileItem { public FtpItemType Type { get; init; } }

    public class SshPrivateKey(byte[] key, string password)
    {
        public byte[] Key { get; } = key;
        public string Password { get; } = password;
    }

    // Fingerprint of a server host key: MD5 as colon-separated hex, SHA-2 as Base64.
    public class SshFingerprint(byte[] hostKey)
    {
        public string ToString(SignatureHashAlgorithm algorithm, bool withPrefix)
        {
            var hash = algorithm switch
            {
                SignatureHashAlgorithm.MD5 => MD5.HashData(hostKey),
                SignatureHashAlgorithm.SHA256 => SHA256.HashData(hostKey),
                _ => SHA512.HashData(hostKey),
            };
            var text = algorithm == SignatureHashAlgorithm.MD5 ? BitConverter.ToString(hash).Replace('-', ':').ToLowerInvariant() : Convert.ToBase64String(hash).TrimEnd('=');
            return withPrefix ? $"{algorithm}:{text}" : text;
        }
    }

    // What Sftp and Ftp share. Downloads and uploads of files and folders are done here, one file at a
    // time over the protocol's stream transfer, always recursive copies; TransferProgressChanged gets
    // the bytes moved so far in the whole call. The default ThrowException refuses to replace a file.
    public abstract class FileClient<TItem, TArgs> : IDisposable where TItem : FileItem where TArgs : EventArgs
    {
        public abstract bool IsConnected { get; }
        public event EventHandler<TArgs> TransferProgressChanged;
        public abstract Task<List<TItem>> GetListAsync(string path);
        public abstract Task<TItem> GetInfoAsync(string path, bool nullIfNotFound);
        public abstract Task RenameAsync(string fromPath, string toPath);
        public abstract Task RemoveDirectoryAsync(string path);
        public abstract Task DeleteFileAsync(string path);
        // Deletes the remote folder with all it holds.
        public abstract Task DeleteAsync(string path, TraversalMode traversalMode);
        public abstract Task DisconnectAsync();
        public abstract void Dispose();

        public Task GetFileAsync(string remotePath, Stream outputStream) => ReadAsync(remotePath, outputStream, _ => { }, default);
        public Task PutFileAsync(Stream sourceStream, string remotePath) => WriteAsync(sourceStream, remotePath, true, _ => { }, default);

        // The protocol's part: one file's bytes from or to a stream (progress gets that file's bytes so
        // far), making a directory that may exist already, and the progress event's arguments.
        protected abstract Task ReadAsync(string remotePath, Stream output, Action<long> progress, CancellationToken ct);
        protected abstract Task WriteAsync(Stream input, string remotePath, bool overwrite, Action<long> progress, CancellationToken ct);
        protected abstract Task CreateDirectoryAsync(string path, CancellationToken ct);
        protected abstract TArgs ProgressArgs(long bytesTransferred);

        // Copies the remote file or folder into localDirectoryPath under its own name.
        public async Task DownloadAsync(string remotePath, string localDirectoryPath, TraversalMode traversalMode = TraversalMode.Recursive, TransferMethod transferMethod = TransferMethod.Copy, ActionOnExistingFiles actionOnExistingFiles = ActionOnExistingFiles.ThrowException, CancellationToken ct = default)
        {
            var item = await GetInfoAsync(remotePath, false);
            long done = 0;
            await Download(remotePath, item.IsDirectory, Path.Combine(localDirectoryPath, item.Name));

            async Task Download(string remote, bool isDirectory, string local)
            {
                if (isDirectory)
                {
                    Directory.CreateDirectory(local);
                    foreach (var child in await GetListAsync(remote))
                        await Download(Join(remote, child.Name), child.IsDirectory, Path.Combine(local, child.Name));
                    return;
                }
                await using var file = new FileStream(local, actionOnExistingFiles == ActionOnExistingFiles.OverwriteAll ? FileMode.Create : FileMode.CreateNew);
                var start = done;
                await ReadAsync(remote, file, bytes => Report(done = start + bytes), ct);
            }
        }

        // Copies the local file or folder into remoteDirectoryPath under its own name.
        public async Task UploadAsync(string localPath, string remoteDirectoryPath, TraversalMode traversalMode = TraversalMode.Recursive, TransferMethod transferMethod = TransferMethod.Copy, ActionOnExistingFiles actionOnExistingFiles = ActionOnExistingFiles.ThrowException, CancellationToken ct = default)
        {
            long done = 0;
            await Upload(localPath, Join(remoteDirectoryPath, Path.GetFileName(Path.TrimEndingDirectorySeparator(localPath))));

            async Task Upload(string local, string remote)
            {
                if (Directory.Exists(local))
                {
                    await CreateDirectoryAsync(remote, ct);
                    foreach (var child in Directory.EnumerateFileSystemEntries(local))
                        await Upload(child, Join(remote, Path.GetFileName(child)));
                    return;
                }
                await using var file = File.OpenRead(local);
                var start = done;
                await WriteAsync(file, remote, actionOnExistingFiles == ActionOnExistingFiles.OverwriteAll, bytes => Report(done = start + bytes), ct);
            }
        }

        void Report(long bytesTransferred) => TransferProgressChanged?.Invoke(this, ProgressArgs(bytesTransferred));

        protected static string Join(string directory, string name) => directory.Length == 0 ? name : directory.TrimEnd('/') + "/" + name;

        // "a/b/" gives ("a/", "b"); a name without a folder gives an empty folder.
        protected static (string Folder, string Name) Split(string path)
        {
            var trimmed = path.TrimEnd('/');
            var folder = trimmed[..(trimmed.LastIndexOf('/') + 1)];
            return (folder, trimmed[folder.Length..]);
        }
    }

    // Hands progress on at once, on the transferring thread (System.Progress<T> posts it elsewhere).
    sealed class Callback<T>(Action<T> report) : IProgress<T>
    {
        public void Report(T value) => report(value);
    }
}

namespace Rebex.TerminalEmulation
{
    public enum DataProcessingMode { None, Full }
    public enum TerminalImageFormat { Png }

    public class ScriptEvent
    {
        public int DelayMilliseconds { get; private init; }
        public static ScriptEvent Delay(int milliseconds) => new() { DelayMilliseconds = milliseconds };
    }

    // Types into the bound shell: Send as typed, SendCommand with a line end; WaitFor waits the delay.
    public class Scripting
    {
        internal ShellStream Shell { get; set; }
        ShellStream BoundShell => Shell ?? throw new InvalidOperationException("Not bound.");
        public void Send(string text) => BoundShell.Write(text);
        public void SendCommand(string command) => BoundShell.WriteLine(command);
        public void WaitFor(ScriptEvent scriptEvent) => Thread.Sleep(scriptEvent.DelayMilliseconds);
    }

    public class TerminalFont(FontFamily fontFamily, float size)
    {
        public FontFamily FontFamily { get; } = fontFamily;
        public float Size { get; } = size;
    }

    public class TerminalControl : Control
    {
        public DataProcessingMode DataProcessingMode { get; private set; } = DataProcessingMode.Full;
        public void SetDataProcessingMode(DataProcessingMode mode) => DataProcessingMode = mode;
        public Scripting Scripting { get; } = new();
        public TerminalFont TerminalFont { get => new(Font.FontFamily, Font.Size); set => Font = new Font(value.FontFamily, value.Size); }
        public event EventHandler Disconnected;

        // Opens a shell on the Ssh's connection; Disconnected is raised once when that shell closes
        // or the connection under it fails.
        public void Bind(Rebex.Net.Ssh ssh)
        {
            var shell = ssh.Client.CreateShellStream("xterm", 80, 24, 0, 0, 4096);
            var closed = 0;
            void OnClosed(object sender, EventArgs e) { if (Interlocked.Exchange(ref closed, 1) == 0) Disconnected?.Invoke(this, EventArgs.Empty); }
            shell.Closed += OnClosed;
            ssh.Client.ErrorOccurred += OnClosed;
            Scripting.Shell?.Dispose();
            Scripting.Shell = shell;
        }

        public void Save(Stream stream, TerminalImageFormat format)
        {
            using var bitmap = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1));
            DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            bitmap.Save(stream, ImageFormat.Png);
        }
    }
}
