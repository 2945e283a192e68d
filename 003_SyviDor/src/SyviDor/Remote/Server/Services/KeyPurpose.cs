namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Registry is zero, so an unset purpose selects the registry key.
/// </summary>
public enum KeyPurpose
{
	Registry,
	VaultItemPassword,
	VaultFolderPassword,
	ImportPassword,
	ExportPassword,
	CredentialSourcePassword,
	PleasantPasswordServerAccessToken,
	PleasantPasswordServerRefreshToken,
	Files,
	KeeperConfig,
	RegistryCredentials
}
