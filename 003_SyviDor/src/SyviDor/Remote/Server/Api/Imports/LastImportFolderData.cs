namespace SyviDor.Remote.Server.Api.Imports;

/// <summary>
/// ParentFolderId is null for a folder imported without a parent.
/// </summary>
public record LastImportFolderData(string? ParentFolderId, string Name, string Description);
