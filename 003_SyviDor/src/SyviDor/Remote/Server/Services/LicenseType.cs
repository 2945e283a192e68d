namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Unlicensed is zero, so a default license reads as unlicensed.
/// </summary>
public enum LicenseType
{
	Unlicensed,
	Demo,
	Licensed
}
