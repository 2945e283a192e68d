namespace SyviDor.Remote.Server.Api.VaultItems.Entities;

public enum RdpAudioRedirection
{
	PlayOnClient,
	PlayOnServer,
	DoNotPlay
}

/// <summary>
/// Dynamic is zero and therefore the default quality.
/// </summary>
public enum RdpAudioQuality
{
	Dynamic,
	Medium,
	High
}
