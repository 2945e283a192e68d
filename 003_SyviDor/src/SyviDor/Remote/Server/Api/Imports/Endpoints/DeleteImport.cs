using Marten;
using Marten.Linq.SoftDeletes;
using Marten.Patching;
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.EmployeeGroups.Entities;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Api.Imports.Entities;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.Imports.Endpoints;

public record DeleteImport(bool? DeleteImportedData);

public static class DeleteImportEndpoint
{
    /// <summary>
    /// Vault folders and items lose the import id through their foreign keys; employees and groups
    /// have none, so they are released here and can be matched again by a later import.
    /// </summary>
    [Authorize(Policy = "Imports")]
    [WolverineDelete("/api/imports/{id}")]
    public static Task Delete([Document(Required = true)] Import import, DeleteImport request, IDocumentSession session)
    {
        session.Patch<Employee>(e => e.ImportId == import.Id && e.MaybeDeleted())
            .Set(e => e.ImportId, null).Set(e => e.ImportExternalId, null).Set(e => e.ImportData, null);
        session.Patch<EmployeeGroup>(g => g.ImportId == import.Id && g.MaybeDeleted())
            .Set(g => g.ImportId, null).Set(g => g.ImportExternalId, null).Set(g => g.ImportData, null);
        if (request.DeleteImportedData == true)
        {
            session.DeleteWhere<VaultFolder>(f => f.ImportId == import.Id);
            session.DeleteWhere<VaultItem>(i => i.ImportId == import.Id);
        }
        session.Delete(import);
        return Task.CompletedTask;
    }
}
