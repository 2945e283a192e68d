/*
 * Returns one vault folder by id. Validate runs first and throws when the caller may not read the
 * folder. Get then returns the document Marten loaded, and After records a successful read event
 * for it.
 */
using Marten;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.Messages;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultFolders.Requests;
using SyviDor.Remote.Server.Database;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.VaultFolders.Endpoints;

public partial class GetVaultFolderEndpoint
{
    [WolverineGet(ApiRoutes.VaultFolders.Get)]
    public static VaultFolder Get([Document] VaultFolder vaultFolder)
    {
        return vaultFolder;
    }

    public static async Task<ProblemDetails> Validate(
        [Document] VaultFolder vaultFolder,
        [FromServices] AccessControlService accessControlService
    )
    {
        // Denial comes back as an exception, not a ProblemDetails, so NoProblems only means Get
        // may go ahead.
        await accessControlService
            .VaultFolders()
            .ThrowIfActionNotAllowedAsync(vaultFolder, EntityActionType.Read);

        return WolverineContinue.NoProblems;
    }

    public static async Task After(
        [Document] VaultFolder vaultFolder,
        HttpContext context,
        AccessControlService accessControlService
    )
    {
        // Runs only once Get has finished, so a request rejected in Validate never logs a
        // Successful read event.
        await accessControlService.CreateEntityEvent(
            vaultFolder.Id,
            EntityEventType.Read,
            EntityEventStatusType.Successful
        );
    }
}
