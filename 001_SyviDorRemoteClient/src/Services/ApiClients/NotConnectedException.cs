namespace SyviDor.Remote.Client.Services.ApiClients;

/// <summary>
/// Thrown instead of a request while the client has no connection or no signed-in user.
/// </summary>
public class NotConnectedException(string message) : Exception(message);
