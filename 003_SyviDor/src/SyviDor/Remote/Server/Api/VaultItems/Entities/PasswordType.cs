namespace SyviDor.Remote.Server.Api.VaultItems.Entities;

/// <summary>
/// PlainText is zero, so an unset type means plain text.
/// </summary>
public enum PasswordType
{
	PlainText,
	CredentialSource
}
