// Stands in for Windows' DPAPI (ProtectedData, CurrentUser scope) where it is absent:
// AES-GCM with a random per-user key kept in the user's config folder, readable by the owner only.
using System.Security.Cryptography;

namespace DataProtection;

[System.Runtime.Versioning.UnsupportedOSPlatform("windows")]
public static class UserProtectedData
{
    private const int NonceSize = 12, TagSize = 16;
    private static readonly object s_lock = new();

    public static byte[] Protect(byte[] data, byte[] entropy)
    {
        var nonce = RandomNumberGenerator.GetBytes(NonceSize);
        var tag = new byte[TagSize];
        var cipher = new byte[data.Length];
        using var aes = new AesGcm(GetKey(), TagSize);
        aes.Encrypt(nonce, data, cipher, tag, entropy);
        return [.. nonce, .. tag, .. cipher];
    }

    /// <summary>Throws CryptographicException for data of another user, key or entropy.</summary>
    public static byte[] Unprotect(byte[] data, byte[] entropy)
    {
        if (data.Length < NonceSize + TagSize)
            throw new CryptographicException("The data is too short.");
        var plain = new byte[data.Length - NonceSize - TagSize];
        using var aes = new AesGcm(GetKey(), TagSize);
        aes.Decrypt(data.AsSpan(0, NonceSize), data.AsSpan(NonceSize + TagSize), data.AsSpan(NonceSize, TagSize), plain, entropy);
        return plain;
    }

    private static byte[] GetKey()
    {
        var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "syvidor");
        var path = Path.Combine(folder, "dataprotection.key");
        lock (s_lock)
        {
            if (!File.Exists(path))
            {
                Directory.CreateDirectory(folder, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
                try
                {
                    using var stream = new FileStream(path, new FileStreamOptions
                    {
                        Mode = FileMode.CreateNew, Access = FileAccess.Write,
                        UnixCreateMode = UnixFileMode.UserRead | UnixFileMode.UserWrite
                    });
                    stream.Write(RandomNumberGenerator.GetBytes(32));
                }
                catch (IOException) when (File.Exists(path))
                {
                    // Another process made it first.
                }
            }
            return File.ReadAllBytes(path);
        }
    }
}
