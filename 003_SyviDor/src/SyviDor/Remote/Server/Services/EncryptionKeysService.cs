using System.Security.Cryptography;
using System.Text;
using SyviDor.Remote.Server.Options;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Options;

namespace SyviDor.Remote.Server.Services;

public class EncryptionKeysService(IOptionsMonitor<ApplicationOptions> applicationOptions, IMemoryCache memoryCache)
    : IEncryptionKeysService
{
    public byte[] GetKey(KeyPurpose purpose)
    {
        // Derivation runs 600,000 PBKDF2 iterations, so keys are cached per purpose. A cached null
        // is treated as a miss.
        if (memoryCache.TryGetValue(purpose, out byte[]? key) && key != null)
        {
            return key;
        }
        
        var masterPassword = Encoding.UTF8.GetBytes(GetMasterPassword(purpose));
        // The purpose name is the salt, so each purpose yields its own 32-byte key; renaming an
        // enum member changes its key.
        var salt = Encoding.UTF8.GetBytes(purpose.ToString());
        // IMPORTANT: Do not change any of these because doing so would mean already encrypted data can no longer be
        // decrypted.
        key = Rfc2898DeriveBytes.Pbkdf2(masterPassword, salt, iterations: 600_000, HashAlgorithmName.SHA256, 32);
        memoryCache.Set(purpose, key);
        return key;
    }

    private string GetMasterPassword(KeyPurpose keyPurpose)
    {
        if (keyPurpose == KeyPurpose.RegistryCredentials)
        {
            return "<registry-master-password>";
        }

        // Read only on a cache miss; later option changes do not affect cached keys.
        return applicationOptions.CurrentValue.DecryptedMasterKey;
    }
}
