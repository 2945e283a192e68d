namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints.Actions;

public record FinishPleasantPasswordServerLogin(string AuthorizeUrl, string RedirectedUrl);
