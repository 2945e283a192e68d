/*
 * Deletes a vault folder together with its descendant folders and items. Validate runs first and
 * needs write permission on the folder and every child. The route id is loaded into VaultFolder
 * through the Document attribute. InternalDelete queues deletes for every folder returned by
 * GetAllChildFolders and every item returned by GetAllChildItems, then logs the deletion.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Database;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Server.Swagger;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.VaultFolders.Endpoints;

public static class DeleteVaultFolderEndpoint
{
    public static async Task<Microsoft.AspNetCore.Mvc.ProblemDetails?> Validate(VaultFolder vaultFolder, IAccessControlService accessControlService)
    {
        // The permission is checked on the whole subtree because the delete below also removes
        // every descendant.
        var error = await accessControlService.CanAccessVaultFolderAndAllChildren(vaultFolder, RequestedPermission.Write);
        if(error  != null)
            return error;

        return WolverineContinue.NoProblems;
    }
    [ProducesResponseType<Microsoft.AspNetCore.Mvc.ProblemDetails>(StatusCodes.Status403Forbidden)]
    [Authorize]
    [WolverineDelete("/api/vaultfolders/{id}")]
    public static async Task Delete([Document(Required = true, MaybeSoftDeleted = false)] VaultFolder vaultFolder, IDocumentSession session, IActionLogService actionLogService)
    { await InternalDelete(vaultFolder, session, actionLogService); }
    internal static async Task InternalDelete(VaultFolder vaultFolder, IDocumentSession session, IActionLogService actionLogService)
    {
        // The two boolean flags are passed through to GetAllChildFolders unchanged. Each folder it
        // returns is deleted, and VaultFolder implements ISoftDeleted, so Marten marks these
        // folders deleted instead of removing them.
        var childFolders = await session.AdvancedSql.GetAllChildFolders(vaultFolder.Id, true, true);
        foreach (var child in childFolders)
            session.Delete<VaultFolder>(child.Id);

        // The items are collected and deleted separately from the folders, and like the folders
        // these deletes are only queued in the session.
        var allChildrenItems = await session.AdvancedSql.GetAllChildItems(vaultFolder.Id, true);
        foreach(var childrenItem in allChildrenItems)
            session.Delete<VaultItem>(childrenItem.Id);

        actionLogService?.VaultFolderDeleted(vaultFolder);
    }
}
