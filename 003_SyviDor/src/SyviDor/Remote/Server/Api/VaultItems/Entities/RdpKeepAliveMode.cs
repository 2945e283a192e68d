namespace SyviDor.Remote.Server.Api.VaultItems.Entities;

/// <summary>
/// MouseJiggle is zero, so an unset mode reads as MouseJiggle.
/// </summary>
public enum RdpKeepAliveMode
{
	MouseJiggle,
	KeyInput
}
