using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Services;

using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Options;

using Wolverine.Http;

using System.Runtime.InteropServices;

namespace SyviDor.Remote.Server.Api.About;

public static class GetAboutEndpoint
{
	/// <summary>
	/// Open to anonymous callers, so clients can show product, license and sign-in mode before
	/// anyone logs in.
	/// </summary>
	[AllowAnonymous, WolverineGet("/api/about"), SkipUserAgentVersionCheck]
	public static AboutInfo Get(ILicenseService licenseService, IOptions<ApplicationOptions> applicationOptions, IOptionsMonitor<AuthOptions> authOptions)
	{
		var license = licenseService.GetCurrentLicense();

		// An unset EnforceSingleSignOn reports as false; auth options come from a monitor, so
		// reloads show up.
		return new AboutInfo(applicationOptions.Value.ApplicationName,
							 applicationOptions.Value.CompanyName,
							 applicationOptions.Value.ApplicationVersion,
							 applicationOptions.Value.IsBeta,
							 applicationOptions.Value.CommitId,
							 license.Type,
							 license.CustomerName,
							 new AuthInfo(authOptions.CurrentValue.SingleSignOnConfigured(),
										  authOptions.CurrentValue.EnforceSingleSignOn ?? false),
							 RuntimeInformation.ProcessArchitecture.ToString());
	}
}
