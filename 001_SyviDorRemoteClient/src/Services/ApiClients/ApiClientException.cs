namespace SyviDor.Remote.Client.Services.ApiClients;

/// <summary>
/// The server gave no or an unusable answer.
/// </summary>
public class ApiClientException(string? message = null) : Exception(message ?? "The server returned an unexpected response.");
