using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Server.Api.VaultFolders;
using Marten;
using Wolverine.Http;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.Vaults.Entities;

namespace SyviDor.Remote.Server.Api.VaultItems.Endpoints;

/// <summary>
/// Destination of a move: the target vault id and the folder id inside it.
/// </summary>
public record UpdateVaultItemVault(string VaultId, string VaultFolderId);
