namespace SyviDor.Remote.Server.Api.Imports;

/// <summary>
/// Only ParentFolderId is required; every other field may be null.
/// </summary>
public record LastImportItemData(
    string ParentFolderId,
    string? Name,
    string? Description,
    string? Host,
    int? Port,
    string? Url,
    string? SupremoId,
    string? TeamViewerId
);
