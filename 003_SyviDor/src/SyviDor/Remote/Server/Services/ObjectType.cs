namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Vault is zero; members are numbered in listed order through Employee (7).
/// </summary>
public enum ObjectType
{
	Vault,
	VaultFolder,
	VaultItem,
	Import,
	CredentialSource,
	File,
	EmployeeGroup,
	Employee
}
