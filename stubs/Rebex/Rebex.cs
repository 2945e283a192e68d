// Stand-in for Rebex SSH/SFTP/FTP and terminal control (served only with a paid licence, so not used):
// only the members this client calls. No network code: connecting and transfers throw NotSupportedException.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using Rebex.IO;
using Rebex.Security.Certificates;

namespace Rebex
{
    public static class Licensing { public static string Key { get; set; } }

    static class NotHere { public static Exception E => new NotSupportedException("Rebex is not available in this build."); }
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

    public class SshSession;

    public class Ssh : IDisposable
    {
        public bool IsConnected => false;
        public SshSession Session => null;
        public SshFingerprint Fingerprint => null;
        public Task ConnectAsync(string serverName, int serverPort = 22) => throw NotHere.E;
        public Task LoginAsync(string userName, string password) => throw NotHere.E;
        public Task LoginAsync(string userName, SshPrivateKey privateKey) => throw NotHere.E;
        public void Dispose() { }
    }

    public abstract class FileClient<TItem, TArgs> : IDisposable where TArgs : EventArgs
    {
        public bool IsConnected => false;
        public event EventHandler<TArgs> TransferProgressChanged;
        public Task<List<TItem>> GetListAsync(string path) => throw NotHere.E;
        public Task<TItem> GetInfoAsync(string path, bool nullIfNotFound) => throw NotHere.E;
        public Task DownloadAsync(string remotePath, string localDirectoryPath, TraversalMode traversalMode = TraversalMode.Recursive, TransferMethod transferMethod = TransferMethod.Copy, ActionOnExistingFiles actionOnExistingFiles = ActionOnExistingFiles.ThrowException, CancellationToken ct = default) => throw NotHere.E;
        public Task UploadAsync(string localPath, string remoteDirectoryPath, TraversalMode traversalMode = TraversalMode.Recursive, TransferMethod transferMethod = TransferMethod.Copy, ActionOnExistingFiles actionOnExistingFiles = ActionOnExistingFiles.ThrowException, CancellationToken ct = default) => throw NotHere.E;
        public Task RenameAsync(string fromPath, string toPath) => throw NotHere.E;
        public Task RemoveDirectoryAsync(string path) => throw NotHere.E;
        public Task DeleteFileAsync(string path) => throw NotHere.E;
        public Task GetFileAsync(string remotePath, Stream outputStream) => throw NotHere.E;
        public Task PutFileAsync(Stream sourceStream, string remotePath) => throw NotHere.E;
        public Task DisconnectAsync() => throw NotHere.E;
        public void Dispose() { }
    }

    public class Sftp : FileClient<SftpItem, SftpTransferProgressChangedEventArgs>
    {
        public Task ConnectAsync(string serverName, int serverPort = 22) => throw NotHere.E;
        public void Bind(SshSession session) => throw NotHere.E;
        public string ResolveSymlink(string path) => throw NotHere.E;
        public Task LoginAsync(string userName, string password = null, SshPrivateKey privateKey = null) => throw NotHere.E;
        public Task LoginAsync(string userName, SshPrivateKey privateKey) => throw NotHere.E;
    }

    public class Ftp : FileClient<FtpItem, TransferProgressChangedEventArgs>
    {
        public Task ConnectAsync(string serverName, int serverPort, SslMode security) => throw NotHere.E;
        public Task ConnectAsync(string serverName, SslMode security) => throw NotHere.E;
        public Task LoginAsync(string userName, string password, string account = null) => throw NotHere.E;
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

    public class Scripting
    {
        public void Send(string text) => throw NotHere.E;
        public void SendCommand(string command) => throw NotHere.E;
        public void WaitFor(ScriptEvent scriptEvent) => throw NotHere.E;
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
        public void Bind(Rebex.Net.Ssh ssh) => throw NotHere.E;

        public void Save(Stream stream, TerminalImageFormat format)
        {
            using var bitmap = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1));
            DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            bitmap.Save(stream, ImageFormat.Png);
        }
    }
}
