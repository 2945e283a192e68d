/*
 * Protects option values for the current user and marks them with a prefix, so stored text can mix
 * plain and protected values. Encrypt and Decrypt must get the same key, which is passed as extra
 * entropy. Windows uses DPAPI and other systems use UserProtectedData.
 */
using System.Security.Cryptography;
using System.Text;
using DataProtection;

namespace SyviDor.Remote.Shared.Options;

public static class OptionsEncrypter
{
    private const string EncryptedValuePrefix = "ENCRYPTED:";
        
    public static string? Encrypt(string? value, string key)
    {
        if (value == null)
            return null;
        var bytes = EncryptInternal(Encoding.UTF8.GetBytes(value), key);
        var asBase64 = EncryptedValuePrefix + Convert.ToBase64String(bytes);
        return asBase64;
    }

    private static byte[] EncryptInternal(byte[] value, string key)
    {
        var keyBytes = Encoding.UTF8.GetBytes(key);
        // DataProtectionScope.CurrentUser ties the data to the Windows account that protected it.
        var returnValue = OperatingSystem.IsWindows()
            ? ProtectedData.Protect(value, keyBytes, DataProtectionScope.CurrentUser)
            : UserProtectedData.Protect(value, keyBytes);
        return returnValue;
    }

    public static string? Decrypt(string? value, string key)
    {
        if (value == null)
            return null;
        // The prefix check ignores case; text without the prefix is treated as plain and returned
        // unchanged.
        if (!value.StartsWith(EncryptedValuePrefix, StringComparison.InvariantCultureIgnoreCase))
            return value;
        var base64 = value[EncryptedValuePrefix.Length..];
        try
        {
            var returnValueBytes = DecryptInternal(Convert.FromBase64String(base64), key);
            var returnValue = Encoding.UTF8.GetString(returnValueBytes);
            return returnValue;
        }
        catch
        {
            // ignored
        }

        // Bad Base64, a different key or data protected by another user all end here as null.
        return null;
    }

    private static byte[] DecryptInternal(byte[] value, string key)
    {
        var keyBytes = Encoding.UTF8.GetBytes(key);
        var returnValue = OperatingSystem.IsWindows()
            ? ProtectedData.Unprotect(value, keyBytes, DataProtectionScope.CurrentUser)
            : UserProtectedData.Unprotect(value, keyBytes);
        return returnValue;
    }
}
