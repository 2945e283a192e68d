namespace SyviDor.Remote.Server.Api.Exports.Endpoints.Actions;

/// <summary>
/// Carries the URL and API token for a Tanss connection test.
/// </summary>
public record TestTanssConnection(string Url, string ApiToken);
