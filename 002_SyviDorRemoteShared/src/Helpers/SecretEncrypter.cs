using System.Security.Cryptography;
using System.Text;

namespace SyviDor.Remote.Shared.Helpers
{
    public static class SecretEncrypter
    {
        public static string Encrypt(string secret)
        {
            return Convert.ToBase64String(EncryptInternal(Encoding.UTF8.GetBytes(secret)));
        }

        private static byte[] EncryptInternal(byte[] secret)
        {
            using var aes = Aes.Create();
            // Key and IV are randomly generated (but they are also used as secrets for encryption, so need to be treated like a secret and encrypted)
            aes.GenerateKey();
            aes.GenerateIV();
            var encrypted = aes.EncryptCbc(secret, aes.IV);

            // Byte arrays: (Int32 Key.Length)(Byte[] Key)(Int32 IV.Length)(Byte[] IV)(Byte[] Encrypted-Secret)
            var returnValue = new byte[4 + aes.Key.Length + 4 + aes.IV.Length + encrypted.Length];
            BitConverter.TryWriteBytes(returnValue.AsSpan(0, 4), aes.Key.Length);
            aes.Key.AsSpan().CopyTo(returnValue.AsSpan(4, aes.Key.Length));
            BitConverter.TryWriteBytes(returnValue.AsSpan(4 + aes.Key.Length, 4), aes.IV.Length);
            aes.IV.AsSpan().CopyTo(returnValue.AsSpan(4 + aes.Key.Length + 4, aes.IV.Length));
            Buffer.BlockCopy(encrypted, 0, returnValue, 4 + aes.Key.Length + 4 + aes.IV.Length, encrypted.Length);

            return returnValue;
        }

        public static string Decrypt(string secret)
        {
            var value = DecryptInternal(Convert.FromBase64String(secret));
            var returnValue = Encoding.UTF8.GetString(value);
            return returnValue;
        }

        private static byte[] DecryptInternal(byte[] secret)
        {
            using var aes = Aes.Create();
            // Byte arrays: (Int32 Key.Length)(Byte[] Key)(Int32 IV.Length)(Byte[] IV)(Byte[] Encrypted-Secret)
            // Slicing checks the stored lengths against the data, so a damaged secret throws instead of overflowing the stack.
            var key = secret.AsSpan(4, BitConverter.ToInt32(secret.AsSpan(0, 4)));
            aes.Key = key.ToArray();
            var iv = secret.AsSpan(4 + key.Length + 4, BitConverter.ToInt32(secret.AsSpan(4 + key.Length, 4)));
            var returnValue = aes.DecryptCbc(secret.AsSpan(4 + key.Length + 4 + iv.Length), iv);
            return returnValue;
        }
    }
}
