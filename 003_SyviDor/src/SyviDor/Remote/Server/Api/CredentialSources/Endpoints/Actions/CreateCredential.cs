namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints.Actions;

/// <summary>
/// A credential must name its folder; this id is not nullable.
/// </summary>
public record CreateCredential(string FolderExternalId, string Name, string Username, string Password, string Notes);
