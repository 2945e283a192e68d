/*
 * Vault folder operations on the server: create, update, delete and duplicate folders, list a
 * vault's folders, and look up a folder's group parent.
 */
using SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders;
using SyviDor.Remote.Client.Internal.Generated.Api.Vaultfolders.Item;
using SyviDor.Remote.Client.Internal.Generated.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyviDor.Remote.Client.Services.ApiClients;

public interface IVaultFolderApiService
{
    Task<VaultFolder?> CreateVaultFolder(CreateVaultFolder data);

    Task DeleteVaultFolder(string vaultFolderId);

    /// <summary>
    /// Returns the folder with a found flag, as GetVault does in IVaultApiService. Check found
    /// rather than relying on null alone.
    /// </summary>
    Task<(VaultFolder? vaultFolder, bool found)> GetVaultFolder(string vaultFolderId);

    /// <summary>
    /// Returns a list of all folders within the specified vault that currently active user has access to.
    /// </summary>
    /// <param name="vaultId"></param>
    /// <returns></returns>
    Task<List<VaultFolder>> GetVaultFolders(string vaultId);

    Task<VaultFolder?> UpdateVaultFolder(string vaultFolderId, UpdateVaultFolder data);

    /// <summary>
    /// Duplicates a vault folder.
    /// </summary>
    /// <param name="vaultFolderId"></param>
    /// <param name="data"></param>
    /// <returns></returns>
    Task<VaultFolder?> DuplicateVaultFolder(string vaultFolderId, DuplicateVaultFolder data);

    /// <summary>
    /// Returns the folder together with its groupable parents as VaultFolderWithGroupableParents,
    /// or null.
    /// </summary>
    Task<VaultFolderWithGroupableParents?> GetGroupParentFolder(string vaultFolderId);
}
