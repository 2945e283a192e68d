namespace SyviDor.Remote.Server.Api.VaultItems.Entities;

/// <summary>
/// AutoDetect is last (6); the default zero value is Modem.
/// </summary>
public enum RdpNetworkConnectionType
{
	Modem,
	BroadbandLow,
	Satellite,
	BroadbandHigh,
	WAN,
	LAN,
	AutoDetect
}
