/*
 * Duplicates a vault item over HTTP. Validate runs first: it needs read access to the item and
 * write access to its parent folder, and any problem it returns stops the request. Post then
 * detaches the loaded item from the Marten session, resets its id, renames it, drops its import
 * links and stores it as a new document.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Database;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using 
SyviDor.Remote.Shared.Extensions;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.VaultItems.Endpoints.Actions;

public static class DuplicateVaultItemEndpoint
{
    public static async Task<ProblemDetails> Validate(VaultItem item, IAccessControlService accessControlService, Marten.IDocumentSession documentSession)
    {
        if (await accessControlService.CanAccessVaultItem(item, RequestedPermission.Read) is { } validation) 
            return validation;

        // A missing parent folder throws instead of returning a problem result.
        var parentFolder = await documentSession.LoadAsync<VaultFolders.Entities.VaultFolder>(item.VaultFolderId) 
                           ?? throw new InvalidOperationException($"Parent folder '{item.VaultFolderId}' not found.");

        if (await accessControlService.CanAccessVaultFolder(parentFolder, RequestedPermission.Write) is { } folderValidation)
            return folderValidation;

        return WolverineContinue.NoProblems;
    }

    [Authorize]
    [WolverinePost("/api/vaultitems/{id}/actions/duplicate")]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status403Forbidden)]
    public static CreationResponse<VaultItem> Post(DuplicateVaultItem request, [Document(Required = true, MaybeSoftDeleted = false)] VaultItem item, Marten.IDocumentSession session)
    {
        // Eject so Marten treats it as a new document
        session.Eject(item);

        // Reset Id and set new name
        BaseEntity.ForceResetId(item);
        // A blank or whitespace NewName falls back to the localized copy format applied to the
        // current name.
        item.Name = string.IsNullOrWhiteSpace(request.NewName) ? 
            Texts.DuplicateVaultItemEndpoint_Post_CopyNameFormat.Format(item.Name) : 
            request.NewName;

        // Clear import references
        item.ImportId         = null;
        item.ImportExternalId = null;
        item.ImportData       = null;

        // Because the item was ejected and its id reset, this stores a new document and leaves the
        // original untouched.
        session.Store(item);
        return new CreationResponse<VaultItem>("/api/vaultitems/" + item.Id, item);
    }
}
