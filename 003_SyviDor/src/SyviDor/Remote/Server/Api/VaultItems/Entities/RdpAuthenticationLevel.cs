namespace SyviDor.Remote.Server.Api.VaultItems.Entities;

/// <summary>
/// Numbered 0 to 2 in the order listed.
/// </summary>
public enum RdpAuthenticationLevel
{
	NoAuthenticationOfServer,
	ServerAuthenticationRequired,
	PromptIfAuthenticationFails
}
