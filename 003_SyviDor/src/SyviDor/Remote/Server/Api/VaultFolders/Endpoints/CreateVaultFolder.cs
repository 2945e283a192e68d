using System.ComponentModel.DataAnnotations;

using Wolverine.Http;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.SignalR;
using Wolverine;

namespace SyviDor.Remote.Server.Api.VaultFolders.Endpoints;

/// <summary>
/// Message for creating a new vault folder.
/// </summary>
/// <param name="Name">
/// The name of the new vault folder.
/// </param>
/// <param name="Description">
/// The description of the new vault folder.
/// </param>
/// <param name="VaultId">
/// The id of the vault to which the new vault folder belongs.
/// </param>
/// <param name="ParentFolderId">
/// The id of the parent folder this folder will be created in.
/// </param>
public record CreateVaultFolder(
    string Name,
    string? Description,
    string VaultId,
    string? ParentFolderId);
