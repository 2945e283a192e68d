namespace SyviDor.Remote.Server.Api.VaultItems.Entities;

/// <summary>
/// ScrollBars is zero, the value an unset behavior takes.
/// </summary>
public enum RdpResizeBehavior
{
	ScrollBars,
	Stretch,
	SmartReconnect
}
