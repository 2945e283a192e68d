namespace SyviDor.Remote.Server.Options;

/// <summary>
/// Kestrel is zero, so it is the default host server.
/// </summary>
public enum HostServer
{
	Kestrel,
	HttpSys
}
