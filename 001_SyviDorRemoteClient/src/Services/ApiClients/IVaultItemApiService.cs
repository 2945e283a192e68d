using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Services.ApiClients;

public interface IVaultItemApiService
{
    Task<VaultItem> CreateNewVaultItem(CreateVaultItem data);

    Task<VaultItem> UpdateVaultItem(string vaultItemId, UpdateVaultItem data);

    Task DeleteVaultItem(string vaultItemId);

    Task<(VaultItem vaultItem, bool canWrite)> GetVaultItem(string vaultItemId);

    Task<VaultItemCredentials> GetVaultItemCredentials(string vaultItemId, GetVaultItemCredentials? data = null);

    Task<VaultItem> DuplicateVaultItem(string vaultItemId, DuplicateVaultItem data);
}
