namespace SyviDor.Remote.Server.Api.VaultItems.Entities;

public enum RdpGatewayCredentialSource
{
	UsernameAndPassword,
	SmartCard,
	ChooseLater,
	AccessToken
}

/// <summary>
/// DetectAutomatically is zero, so it is the default usage.
/// </summary>
public enum RdpGatewayUsage
{
	DetectAutomatically,
	AlwaysUseSpecifiedGateway,
	Never
}
