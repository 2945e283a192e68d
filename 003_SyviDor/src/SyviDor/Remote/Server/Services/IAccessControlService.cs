using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using SyviDor.Remote.Server.Api;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.Vaults.Entities;

namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Default interface methods: the Filter* helpers are implemented here, so every implementation
/// inherits them and needs only the CanAccess* checks. A null ProblemDetails means access is
/// granted; any non-null value denies.
/// </summary>
public interface IAccessControlService
{
    // Vaults
    public async Task<List<Vault>> FilterVaults(IEnumerable<Vault> vaults, RequestedPermission permission)
    {
        List<Vault> result = [];
        foreach (Vault vault in vaults)
        {
            // Checks run one at a time, awaited in order, so the result keeps the input order and
            // each entry costs a full access check. An empty input gives an empty list; a denied
            // entry is dropped silently rather than failing the whole call.
            ProblemDetails? problem = await CanAccessVault(vault, permission);
            if (problem is null)
            {
                result.Add(vault);
            }
        }
        return result;
    }
    Task<ProblemDetails?> CanAccessVault(Vault vault, RequestedPermission permission);
    /// <summary>
    /// Unlike CanAccessVault, this variant also covers the vault's children, so the list filters
    /// never use it.
    /// </summary>
    Task<ProblemDetails?> CanAccessVaultAndAllChildren(Vault vault, RequestedPermission permission);

    // VaultFolders
    public async Task<List<VaultFolder>> FilterVaultFolders(IEnumerable<VaultFolder> vaultFolders, RequestedPermission permission)
    {
        List<VaultFolder> result = [];
        foreach (VaultFolder vaultFolder in vaultFolders)
        {
            ProblemDetails? problem = await CanAccessVaultFolder(vaultFolder, permission);
            if (problem is null)
            {
                result.Add(vaultFolder);
            }
        }
        return result;
    }
    Task<ProblemDetails?> CanAccessVaultFolder(VaultFolder vaultFolder, RequestedPermission permission);
    Task<ProblemDetails?> CanAccessVaultFolderAndAllChildren(VaultFolder vaultFolder, RequestedPermission permission);

    // VaultItems
    public async Task<List<VaultItem>> FilterVaultItems(IEnumerable<VaultItem> vaultItems, RequestedPermission permission)
    {
        List<VaultItem> result = [];
        foreach (VaultItem vaultItem in vaultItems)
        {
            // Items are filtered only by their own check; there is no AndAllChildren variant for
            // items.
            ProblemDetails? problem = await CanAccessVaultItem(vaultItem, permission);
            if (problem is null)
            {
                result.Add(vaultItem);
            }
        }
        return result;
    }
    Task<ProblemDetails?> CanAccessVaultItem(VaultItem vaultItem, RequestedPermission permission);
}
