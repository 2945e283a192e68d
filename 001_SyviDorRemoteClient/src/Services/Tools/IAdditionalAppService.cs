using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Services.Tools;

public interface IAdditionalAppService
{
    Task StartVaultItemAdditionalApp(VaultItemAdditionalApp vaultItem);
}
