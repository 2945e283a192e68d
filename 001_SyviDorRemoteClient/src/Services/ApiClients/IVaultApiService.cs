/*
 * Vault management through the server API. It creates, updates and deletes vaults, lists those the
 * user can access, and loads a vault's folder hierarchy.
 */
using SyviDor.Remote.Client.Internal.Generated.Api.Vaults;
using SyviDor.Remote.Client.Internal.Generated.Api.Vaults.Item;
using SyviDor.Remote.Client.Internal.Generated.Api.Vaults.Item.Hierarchy;
using SyviDor.Remote.Client.Internal.Generated.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyviDor.Remote.Client.Services.ApiClients;

public interface IVaultApiService
{
    Task<Vault?> CreateNewVault(CreateVault data);

    Task DeleteVault(string vaultId);

    /// <summary>
    /// Pairs the vault with a found flag. Callers should test found rather than rely on the vault
    /// being null.
    /// </summary>
    Task<(Vault? vault, bool found)> GetVault(string vaultId);

    /// <summary>
    /// Returns a list of all folders within the specified vault that currently active user has access to.
    /// </summary>
    /// <param name="vaultId"></param>
    /// <returns></returns>
    Task<VaultHierarchy?> GetVaultHierarchy(string vaultId);

    /// <summary>
    /// Returns a list of all vaults that currently active user has access to.
    /// </summary>
    /// <returns></returns>
    Task<List<Vault>> GetVaultsAsync();

    Task<Vault?> UpdateVault(string vaultId, UpdateVault data);
}
