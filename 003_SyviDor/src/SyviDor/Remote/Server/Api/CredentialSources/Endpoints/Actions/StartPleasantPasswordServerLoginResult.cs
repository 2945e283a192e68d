namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints.Actions;

/// <summary>
/// URLs are plain strings, so nothing here checks they are well-formed.
/// </summary>
public record StartPleasantPasswordServerLoginResult(
    string AuthorizeUrl,
    string RedirectUrl);
