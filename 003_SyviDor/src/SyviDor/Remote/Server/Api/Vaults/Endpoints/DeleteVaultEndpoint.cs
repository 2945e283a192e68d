/*
 * Handles DELETE /api/vaults/{id}, removing a vault together with its folders and items. Wolverine
 * loads the vault by the route id, excluding soft-deleted ones, then runs Validate, which returns
 * the access-control problem when the caller lacks write permission on the vault and all its
 * children, and otherwise lets Delete run.
 */
using System.Threading.Tasks;
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.Vaults.Endpoints;

public static class DeleteVaultEndpoint
{
    public static async Task<ProblemDetails?> Validate(Vault vault, IAccessControlService accessControlService)
    {
        return await accessControlService.CanAccessVaultAndAllChildren(vault, RequestedPermission.Write) is { } problem
            ? problem
            : WolverineContinue.NoProblems;
    }

    [Authorize]
    [WolverineDelete("/api/vaults/{id}")]
    [ProducesResponseType<ProblemDetails>(403)]
    public static void Delete(
        [Document(Required = true, MaybeSoftDeleted = false)] Vault vault,
        IDocumentSession session,
        IActionLogService actionLogService
    )
    {
        // Folders and items are matched by VaultId and queued in the same session as the vault's
        // own delete, then the deletion is logged.
        session.DeleteWhere<VaultFolder>(f => f.VaultId == vault.Id);
        session.DeleteWhere<VaultItem>(f => f.VaultId == vault.Id);
        session.Delete(vault);

        actionLogService.VaultDeleted(vault);
    }
}
