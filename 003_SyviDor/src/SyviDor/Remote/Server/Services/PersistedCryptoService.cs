using System.Security.Cryptography;
using System.Text;

namespace SyviDor.Remote.Server.Services;

public class PersistedCryptoService : IPersistedCryptoService
{
    private IEncryptionKeysService _encryptionKeysService;

    public PersistedCryptoService(IEncryptionKeysService encryptionKeysService)
    {
        _encryptionKeysService = encryptionKeysService;
    }

    public byte[]? Encrypt(byte[]? data, KeyPurpose purpose)
    {
        if (data == null)
        {
            return null;
        }

        using var aes = Aes.Create();
        aes.Key = _encryptionKeysService.GetKey(purpose);
        aes.GenerateIV();

        var encryptedData = aes.EncryptCbc(data, aes.IV, PaddingMode.PKCS7);
        var encryptedDataWithIv = new byte[4 + aes.IV.Length + encryptedData.Length];
        BitConverter.TryWriteBytes(encryptedDataWithIv.AsSpan(0, 4), aes.IV.Length);
        aes.IV.AsSpan().CopyTo(encryptedDataWithIv.AsSpan(4, aes.IV.Length));
        Buffer.BlockCopy(encryptedData, 0, encryptedDataWithIv, 4 + aes.IV.Length, encryptedData.Length);
        return encryptedDataWithIv;
    }

    public byte[]? Decrypt(byte[]? encryptedData, KeyPurpose purpose)
    {
        if (encryptedData == null)
        {
            return null;
        }

        int ivLength = BitConverter.ToInt32(encryptedData, 0);
        using var aes = Aes.Create();
        aes.Key = _encryptionKeysService.GetKey(purpose);
        return aes.DecryptCbc(encryptedData.AsSpan(4 + ivLength), encryptedData.AsSpan(4, ivLength), PaddingMode.PKCS7);
    }

    public string? Encrypt(string? plainText, KeyPurpose purpose)
    {
        if (plainText == null)
        {
            return null;
        }
        
        using var aes = Aes.Create();
        aes.Key = _encryptionKeysService.GetKey(purpose);
        aes.GenerateIV();

        var encryptedData = aes.EncryptCbc(Encoding.UTF8.GetBytes(plainText), aes.IV, PaddingMode.PKCS7);
        return Convert.ToBase64String(aes.IV) + ":" + Convert.ToBase64String(encryptedData);
    }

    public string? Decrypt(string? cipherText, KeyPurpose purpose)
    {
        if (cipherText == null)
        {
            return null;
        }
        
        var parts = cipherText.Split(':');
        if (parts.Length != 2)
        {
            throw new ArgumentException("Invalid cipher text", nameof(cipherText));
        }

        var iv = Convert.FromBase64String(parts[0]);
        var encryptedData = Convert.FromBase64String(parts[1]);

        using var aes = Aes.Create();
        aes.Key = _encryptionKeysService.GetKey(purpose);
        aes.IV = iv;

        var decryptedData = aes.DecryptCbc(encryptedData, aes.IV, PaddingMode.PKCS7);
        return Encoding.UTF8.GetString(decryptedData);
    }
}
