using SyviDor.Remote.Server.Api;

namespace SyviDor.Remote.Server.Services;

public interface ILicenseService
{
	/// <summary>
	/// Synchronous, so the anonymous about endpoint reads it without awaiting.
	/// </summary>
	License GetCurrentLicense();

	Task ActivateLicense(string licenseKey);
	Task DeactivateLicense();
}
