namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Desktop is zero, the value an unset client type takes.
/// </summary>
public enum ClientType
{
	Desktop,
	Web
}
