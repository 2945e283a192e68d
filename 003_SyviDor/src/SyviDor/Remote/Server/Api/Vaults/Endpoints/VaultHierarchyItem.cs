using SyviDor.Remote.Server.Api.VaultItems.Entities;

namespace SyviDor.Remote.Server.Api.Vaults.Endpoints;

/// <summary>
/// One vault tree entry; IconFileType may be null while IconFileId may not.
/// </summary>
public record VaultHierarchyItem(
  string Id,
  string Name,
  string Description,
  bool IsFavorite,
  VaultItemType Type,
  string IconFileId,
  string? IconFileType,
  bool CanWrite);
