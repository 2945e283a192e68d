using SyviDor.Remote.Server.Api.EmployeeGroups.Entities;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.Vaults.Entities;

namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Points at one stored object by type and id; Name is the object's name when the reference was made.
/// </summary>
public record ObjectRef(ObjectType Type, string Id, string? Name)
{
    public static ObjectRef From(Vault vault) => new(ObjectType.Vault, vault.Id, vault.Name);
    public static ObjectRef From(VaultFolder folder) => new(ObjectType.VaultFolder, folder.Id, folder.Name);
    public static ObjectRef From(VaultItem item) => new(ObjectType.VaultItem, item.Id, item.Name);
    public static ObjectRef From(Employee employee) => new(ObjectType.Employee, employee.Id, $"{employee.FirstName} {employee.LastName}");
    public static ObjectRef From(EmployeeGroup group) => new(ObjectType.EmployeeGroup, group.Id, group.Name);
}
