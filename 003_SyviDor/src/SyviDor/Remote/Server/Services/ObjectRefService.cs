using Marten;
using SyviDor.Remote.Server.Api.CredentialSources.Entities;
using SyviDor.Remote.Server.Api.EmployeeGroups.Entities;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Api.Imports.Entities;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.Vaults.Entities;

namespace SyviDor.Remote.Server.Services;

public class ObjectRefService(IDocumentSession documentSession, IFileService fileService) : IObjectRefService
{
    public async Task<object?> TryResolveObject(ObjectType type, string id) => type switch
    {
        ObjectType.Vault => await documentSession.LoadAsync<Vault>(id),
        ObjectType.VaultFolder => await documentSession.LoadAsync<VaultFolder>(id),
        ObjectType.VaultItem => await documentSession.LoadAsync<VaultItem>(id),
        ObjectType.Import => await documentSession.LoadAsync<Import>(id),
        ObjectType.CredentialSource => await documentSession.LoadAsync<CredentialSource>(id),
        ObjectType.File => await fileService.GetFileRef(id),
        ObjectType.EmployeeGroup => await documentSession.LoadAsync<EmployeeGroup>(id),
        ObjectType.Employee => await documentSession.LoadAsync<Employee>(id),
        _ => null
    };

    public async Task<ObjectRef?> TryResolveObjectRef(ObjectType? type, string? id)
    {
        if (type is not { } objectType || string.IsNullOrEmpty(id))
            return null;

        return await TryResolveObject(objectType, id) switch
        {
            Vault vault => ObjectRef.From(vault),
            VaultFolder folder => ObjectRef.From(folder),
            VaultItem item => ObjectRef.From(item),
            Employee employee => ObjectRef.From(employee),
            EmployeeGroup group => ObjectRef.From(group),
            Import import => new(objectType, id, import.Name),
            CredentialSource source => new(objectType, id, source.Name),
            FileRef file => new(objectType, id, file.Name),
            _ => null
        };
    }
}
