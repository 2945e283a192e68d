/*
 * Lists the folders of one vault that the caller may read. Before takes vaultId from the request
 * and checks it. A blank value gives 400, a missing or deleted vault gives 404, and a refused read
 * check on the vault returns the service's error. Get then loads every folder with that VaultId
 * and passes them through FilterVaultFolders, so folders the caller cannot read are left out even
 * when the vault itself is readable.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Server.Swagger;

namespace SyviDor.Remote.Server.Api.VaultFolders.Endpoints;

public static class GetVaultFoldersEndpoint
{
    /// <summary>
    /// IsNullOrWhiteSpace rejects both an absent id and one such as "  " before any database
    /// lookup.
    /// </summary>
    public static async Task<Microsoft.AspNetCore.Mvc.ProblemDetails?> Before(string vaultId, IDocumentSession session, IAccessControlService accessControlService)
    {
        //Validate the vaultId
        if (string.IsNullOrWhiteSpace(vaultId))
            return new Microsoft.AspNetCore.Mvc.ProblemDetails() { Detail = $"VaultId must be specified.", Status = StatusCodes.Status400BadRequest };
        var vault = await session.LoadAsync<Vault>(vaultId);
        if (vault == null || vault.Deleted == true)
        {
            return new Microsoft.AspNetCore.Mvc.ProblemDetails() { Detail = $"No vault found with id '{vaultId}'.", Status = StatusCodes.Status404NotFound };
        }

        var error = await accessControlService.CanAccessVault(vault, RequestedPermission.Read);
        if (error != null)
            return error;

        return WolverineContinue.NoProblems;
    }
    [ProducesResponseType<Microsoft.AspNetCore.Mvc.ProblemDetails>(StatusCodes.Status404NotFound)]
    [ProducesResponseType<Microsoft.AspNetCore.Mvc.ProblemDetails>(StatusCodes.Status403Forbidden)]
    [Authorize]
    [WolverineGet("/api/vaultfolders")]
    public static async Task<IReadOnlyList<VaultFolder>> Get(string vaultId, IDocumentSession session, IAccessControlService accessControlService)
    {
        // The query filters on VaultId only, so it returns folders at every depth, not just
        // top-level ones.
        var vaultFolders = await session.Query<VaultFolder>().Where(f => f.VaultId == vaultId)
           .ToListAsync();

        // Read access is filtered per folder here, as well as being checked once on the vault in
        // Before.
        return await accessControlService.FilterVaultFolders(vaultFolders, RequestedPermission.Read);
    }
}
