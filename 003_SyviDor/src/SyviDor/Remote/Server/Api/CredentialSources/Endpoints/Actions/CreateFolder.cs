namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints.Actions;

/// <summary>
/// The parent id may be null, unlike a credential's folder id.
/// </summary>
public record CreateFolder(string? ParentFolderExternalId, string Name, string Notes);
