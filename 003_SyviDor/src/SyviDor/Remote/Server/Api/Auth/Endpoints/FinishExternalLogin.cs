namespace SyviDor.Remote.Server.Api.Auth.Endpoints;

/// <summary>
/// Carries both URLs needed to complete an external login.
/// </summary>
public record FinishExternalLogin(string AuthorizeUrl, string RedirectedUrl);
