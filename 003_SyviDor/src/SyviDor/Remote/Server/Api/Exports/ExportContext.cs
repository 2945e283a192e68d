using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.Vaults.Entities;

namespace SyviDor.Remote.Server.Api.Exports;

/// <summary>
/// Data preloaded for one export run, so the handler looks up names without further queries.
/// </summary>
public record ExportContext(IReadOnlyList<Employee> Employees, IReadOnlyList<Vault> Vaults,
    IReadOnlyList<VaultFolder> VaultFolders, IReadOnlyList<VaultItem> VaultItems);
