namespace SyviDor.Remote.Server.Api.Searching.Models;

/// <summary>
/// Values are positional: Vault 0, VaultFolder 1, VaultItem 2.
/// </summary>
public enum SearchItemType
{
	Vault,
	VaultFolder,
	VaultItem
}
