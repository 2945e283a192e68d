/*
 * Lets the signed-in user favorite a vault, a vault folder or a vault item. Wolverine runs Load
 * before Post. Any result other than WolverineContinue.NoProblems ends the request with that
 * ProblemDetails, so Post only sees resolvable objects the user can read. Post then updates the
 * user's favorites document. A vault replaces any earlier favorite vault, while folder and item
 * ids accumulate without duplicates.
 */
using JasperFx.Core;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.EmployeeFavorites.Entities;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Database;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;
using Marten;

namespace SyviDor.Remote.Server.Api.EmployeeFavorites.Endpoints;

public static class AddFavoriteEndpoint
{
    public static async Task<ProblemDetails> Load(AddFavorite request, IObjectRefService objectRefService,
        IAccessControlService accessControlService)
    {
        // An id that cannot be resolved yields a value that no type pattern matches, including
        // null, so it falls to the 400 default branch.
        var toFavorite = await objectRefService.TryResolveObject(request.ObjectType, request.ObjectId);
        switch (toFavorite)
        {
            case Vault vault:
                // pd is scoped to the whole switch block, which is why the later cases assign it
                // without declaring it again.
                var pd = await accessControlService.CanAccessVault(vault, RequestedPermission.Read);
                if (pd != null)
                {
                    return pd;
                }

                break;
            case VaultFolder vaultFolder:
                pd = await accessControlService.CanAccessVaultFolder(vaultFolder, RequestedPermission.Read);
                if (pd != null)
                {
                    return pd;
                }

                break;
            case VaultItem vaultItem:
                pd = await accessControlService.CanAccessVaultItem(vaultItem, RequestedPermission.Read);
                if (pd != null)
                {
                    return pd;
                }

                break;
            default:
                return new ProblemDetails
                {
                    Detail = "Invalid object type",
                    Status = 400,
                };
        }

        return WolverineContinue.NoProblems;
    }

    [Authorize]
    [WolverinePost("/api/employeefavorites")]
    [ProducesResponseType<ProblemDetails>(403)]
    public static async Task Post(AddFavorite request,
        ICurrentUserService currentUserService,
        IDocumentSession session)
    {
        // The document is keyed by the current user's id, so a user only ever edits their own
        // favorites.
        var employeeFavorite = await session.GetOrCreateEmployeeFavorite(currentUserService.RequiredCurrentUser.Id);

        if (request.ObjectType == ObjectType.Vault)
        {
            // Only one vault is held, so favoriting vault B after vault A drops A.
            employeeFavorite.VaultId = request.ObjectId;
        }
        else if (request.ObjectType == ObjectType.VaultFolder)
        {
            // The id is appended only if it is not already in the list.
            if (!employeeFavorite.VaultFolderIds.Contains(request.ObjectId))
            {
                employeeFavorite.VaultFolderIds.Add(request.ObjectId);
            }
        }
        else if (request.ObjectType == ObjectType.VaultItem)
        {
            if (!employeeFavorite.VaultItemIds.Contains(request.ObjectId))
            {
                employeeFavorite.VaultItemIds.Add(request.ObjectId);
            }
        }

        // Store queues the document, changed or not, in the session.
        session.Store(employeeFavorite);
    }
}
