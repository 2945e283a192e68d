namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints.Actions;

/// <summary>
/// Carries only the one-time token that sets up the vault connection.
/// </summary>
public record InitializeKeeper(string OneTimeAccessToken);
