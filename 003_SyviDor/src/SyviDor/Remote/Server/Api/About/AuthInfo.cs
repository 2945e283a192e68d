namespace SyviDor.Remote.Server.Api.About
{
    /// <summary>
    /// The two flags are independent here; nothing ties enforcement to configuration.
    /// </summary>
    public record AuthInfo(bool SingleSignOnConfigured, bool EnforceSingleSignOn);
}
