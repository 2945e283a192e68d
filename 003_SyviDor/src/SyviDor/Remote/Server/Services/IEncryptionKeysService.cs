namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Keys differ by KeyPurpose; decrypt with the purpose used to encrypt.
/// </summary>
public interface IEncryptionKeysService
{
	byte[] GetKey(KeyPurpose purpose);
}
