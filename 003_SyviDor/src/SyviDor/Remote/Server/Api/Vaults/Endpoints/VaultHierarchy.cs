using System.Diagnostics.CodeAnalysis;
using Microsoft.AspNetCore.Http.HttpResults;
using Wolverine.Attributes;

namespace SyviDor.Remote.Server.Api.Vaults.Endpoints;

/// <summary>
/// Root of one vault's tree. This CanWrite is for the vault itself, not its folders.
/// </summary>
public record VaultHierarchy(string VaultId, string VaultName, string VaultDescription, bool IsFavorite, List<VaultHierarchyFolder> Folders, bool CanWrite);
/// <summary>
/// Recursive through SubFolders, so depth has no fixed limit. Record equality compares the lists by
/// reference, not by contents.
/// </summary>
public record VaultHierarchyFolder(
    string Id,
    string Name,
    string Description,
    bool IsFavorite,
    List<VaultHierarchyFolder> SubFolders,
    List<VaultHierarchyItem> Items,
    string IconFileId,
    string IconFileType,
    bool CanWrite);
