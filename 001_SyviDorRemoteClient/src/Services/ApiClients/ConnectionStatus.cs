namespace SyviDor.Remote.Client.Services.ApiClients;

/// <summary>
/// Information about the connection to the server
/// </summary>
public record ConnectionStatus(bool IsConnected, string Message, RecommendedAction? RecommendedAction = null);
