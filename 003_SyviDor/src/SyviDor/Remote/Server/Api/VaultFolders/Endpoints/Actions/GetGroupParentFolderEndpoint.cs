/*
 * Finds the nearest groupable folder at or above a folder and builds the path of all groupable
 * ancestors. Validate checks read access first. Get then walks up the parent chain one database
 * load per level and collects the groupable folders, nearest first.
 */
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Wolverine.Http;
using Wolverine.Http.Marten;
using Marten;

namespace SyviDor.Remote.Server.Api.VaultFolders.Endpoints.Actions;

public class GetGroupParentFolderEndpoint(IDocumentSession session)
{
    public static async Task<ProblemDetails?> Validate(VaultFolder folder, IAccessControlService accessControlService)
    {
        if (await accessControlService.CanAccessVaultFolder(folder, RequestedPermission.Read) is { } error)
        {
            return error;
        }
        return WolverineContinue.NoProblems;
    }

    [Authorize]
    [WolverineGet("/api/vaultfolders/{id}/actions/get-group-parent-folder")]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status404NotFound)]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status403Forbidden)]
    public async Task<VaultFolderWithGroupableParents> Get([Document(Required = true, MaybeSoftDeleted = false)] VaultFolder folder)
    {
        var allFolders = await GetGroupableFolderHierarchy(folder);
        // For example, take groupable C under non-groupable B under groupable A. The list is [C,
        // A], so the result is C with the path "A/C". With no groupable folder on the chain, both
        // values are null.
        return allFolders.Count == 0
            ? new VaultFolderWithGroupableParents(null, null)
            : new VaultFolderWithGroupableParents(allFolders.First(),
                string.Join("/", allFolders.Select(f => f.Name).Reverse()));
    }

    private async Task<List<VaultFolder>> GetGroupableFolderHierarchy(VaultFolder folder)
    {
        var allFolders = new List<VaultFolder>();

        // get all nested groupable folders
        var currentFolder = folder;
        while (currentFolder != null)
        {
            // A null IsGroupable counts as not groupable.
            if (currentFolder.IsGroupable == true)
            {
                allFolders.Add(currentFolder);
            }

            if (currentFolder.ParentFolderId == null)
            {
                break;
            }

            // If a parent id has no document, LoadAsync yields null and the walk stops there.
            currentFolder = await session.LoadAsync<VaultFolder>(currentFolder.ParentFolderId);
        }

        return allFolders;
    }
}
