using System.Diagnostics.CodeAnalysis;

namespace SyviDor.Remote.Server.Services;

/// <summary>
/// A non-null argument always yields a non-null result; decrypt with the purpose used when
/// encrypting.
/// </summary>
public interface IPersistedCryptoService
{
	[return: NotNullIfNotNull(nameof(data))]
	byte[] Encrypt(byte[] data, KeyPurpose purpose);

	[return: NotNullIfNotNull(nameof(encryptedData))]
	byte[] Decrypt(byte[] encryptedData, KeyPurpose purpose);

	[return: NotNullIfNotNull(nameof(plainText))]
	string Encrypt(string plainText, KeyPurpose purpose);

	[return: NotNullIfNotNull(nameof(cipherText))]
	string Decrypt(string cipherText, KeyPurpose purpose);
}
