namespace SyviDor.Remote.Server.Api.VaultFolders.Endpoints.Actions;

/// <summary>
/// Carries only the name for the copy; the record does no checking on it.
/// </summary>
public record DuplicateVaultFolder(string NewName);
