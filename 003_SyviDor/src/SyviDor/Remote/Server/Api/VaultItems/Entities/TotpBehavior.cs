namespace SyviDor.Remote.Server.Api.VaultItems.Entities;

/// <summary>
/// Standard is zero, so an unset behavior means Standard.
/// </summary>
public enum TOTPBehavior
{
	Standard,
	AppendToPassword
}
