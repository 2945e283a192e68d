using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Services.DesktopShortcuts;

public interface IDesktopShortcutService
{
    Task CreateDesktopShortcut(VaultItem vaultItem);
}
