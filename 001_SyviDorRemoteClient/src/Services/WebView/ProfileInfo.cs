/*
 * Record with a profile name, an optional single-sign-on flag and a persisted flag.
 */
namespace SyviDor.Remote.Client.Services.WebView;

public record ProfileInfo(
    string Name,
    bool? AllowSingleSignOn = null,
    bool Persisted = false);
