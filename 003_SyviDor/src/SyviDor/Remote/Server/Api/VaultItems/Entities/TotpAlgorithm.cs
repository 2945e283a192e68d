namespace SyviDor.Remote.Server.Api.VaultItems.Entities;

/// <summary>
/// Sha1 is zero, so an unset algorithm reads as SHA-1.
/// </summary>
public enum TotpAlgorithm
{
	Sha1,
	Sha256,
	Sha512
}
