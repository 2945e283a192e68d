/*
 * Returns one vault folder by id after a read permission check. Validate rejects callers without
 * read access. Get echoes the document that Wolverine loaded from the route. After then adds the
 * write-permission response header to the successful reply.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Server.Swagger;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.VaultFolders.Endpoints;

public static class GetVaultFolderEndpoint
{
    public static async Task<Microsoft.AspNetCore.Mvc.ProblemDetails?> Validate(VaultFolder vaultFolder, IAccessControlService accessControlService)
    {
        var error = await accessControlService.CanAccessVaultFolder(vaultFolder, RequestedPermission.Read);
        if(error  != null)
            return error;

        return WolverineContinue.NoProblems;
    }
    [ProducesResponseType<Microsoft.AspNetCore.Mvc.ProblemDetails>(StatusCodes.Status403Forbidden)]
    [ProducesResponseHeader(StatusCodes.Status200OK, CanWriteResponseHeader.Header)]
    [Authorize]
    [WolverineGet("/api/vaultfolders/{id}")]
    public static VaultFolder Get([Document(Required = true, MaybeSoftDeleted = false)] VaultFolder vaultFolder) => vaultFolder;
    public static async Task After(VaultFolder vaultFolder, Microsoft.AspNetCore.Http.HttpContext httpContext, IAccessControlService accessControlService)
    {
        // The header is set after the handler and tells the caller about write access to this
        // folder.
        await CanWriteResponseHeader.Apply(httpContext, accessControlService, vaultFolder);
    }
}
