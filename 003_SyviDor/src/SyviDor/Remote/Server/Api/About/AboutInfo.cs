using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Api.About
{
    /// <summary>
    /// Parameters are positional, so reordering them breaks callers that construct or deconstruct
    /// by position.
    /// </summary>
    public record AboutInfo(string ApplicationName, string CompanyName, string Version, bool IsBeta, string GitCommitId, LicenseType License, string LicenseCustomer, AuthInfo Auth, string Architecture);
}
