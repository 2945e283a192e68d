/*
 * Removes one object from the signed-in user's favorites document, then stores the document.
 * Removing an id that is not present changes nothing. The document is still fetched or created and
 * then stored. No access check runs, since the user only edits their own record.
 */
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Database;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;
using Marten;

namespace SyviDor.Remote.Server.Api.EmployeeFavorites.Endpoints;

public static class DeleteFavoriteEndpoint
{
    [Authorize]
    [WolverineDelete("/api/employeefavorites")]
    public static async Task Delete(DeleteFavorite request,
        ICurrentUserService currentUserService,
        IDocumentSession session)
    {
        var employeeFavorite = await session.GetOrCreateEmployeeFavorite(currentUserService.RequiredCurrentUser.Id);

        if (request.ObjectType == ObjectType.Vault)
        {
            // The vault is cleared only when it matches. Deleting vault B while vault A is the
            // favorite leaves A in place.
            if (employeeFavorite.VaultId == request.ObjectId)
            {
                employeeFavorite.VaultId = null;
            }
        }
        else if (request.ObjectType == ObjectType.VaultFolder)
        {
            // List.Remove drops the first matching id and does nothing if the id is absent.
            employeeFavorite.VaultFolderIds.Remove(request.ObjectId);
        }
        else if (request.ObjectType == ObjectType.VaultItem)
        {
            employeeFavorite.VaultItemIds.Remove(request.ObjectId);
        }

        session.Store(employeeFavorite);
    }
}
