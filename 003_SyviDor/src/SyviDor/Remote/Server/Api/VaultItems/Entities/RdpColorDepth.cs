namespace SyviDor.Remote.Server.Api.VaultItems.Entities;

/// <summary>
/// Values are positions (8 bpp = 0, 32 bpp = 4), not bit counts.
/// </summary>
public enum RdpColorDepth
{
	ColorDepth8Bpp,
	ColorDepth15Bpp,
	ColorDepth16Bpp,
	ColorDepth24Bpp,
	ColorDepth32Bpp
}
