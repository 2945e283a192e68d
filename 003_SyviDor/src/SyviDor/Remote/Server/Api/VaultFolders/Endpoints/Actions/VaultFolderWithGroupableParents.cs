using SyviDor.Remote.Server.Api.VaultFolders.Entities;

namespace SyviDor.Remote.Server.Api.VaultFolders.Endpoints.Actions;

/// <summary>
/// Pairs a folder with its readable path; equality compares both values.
/// </summary>
public record VaultFolderWithGroupableParents(VaultFolder Folder, string DisplayPath);
