namespace SyviDor.Remote.Server.Api.Auth.Endpoints;

/// <summary>
/// Request body that trades a refresh token for a new access token.
/// </summary>
public record Refresh(string RefreshToken)
{
}
