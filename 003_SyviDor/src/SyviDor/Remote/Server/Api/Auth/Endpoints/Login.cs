namespace SyviDor.Remote.Server.Api.Auth.Endpoints;

/// <summary>
/// Password-login request; no validation is applied to either value here.
/// </summary>
public record Login(string Email, string Password);
