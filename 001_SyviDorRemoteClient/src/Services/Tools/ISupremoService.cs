using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Services.Tools;

public interface ISupremoService
{
    Task StartAdHocSupremoSession(string supremoId, VaultItemSupremoCredentials credentials);
    Task StartVaultItemSupremoSession(VaultItemSupremo vaultItemSupremo);
}
