/*
 * Validates and applies a partial update to one stored vault item, received as a POST to
 * /api/vaultitems/{id}. Wolverine runs Load first. Load checks any move to a new vault or folder,
 * each new credential source for the item's concrete type, new access control entries, a new icon
 * file and finally the caller's permission on the item. It returns a ProblemDetails at the first
 * failure and WolverineContinue.NoProblems when everything passes. Post forwards to InternalPost,
 * which works out again whether the caller may write, copies each supplied field onto the item per
 * subtype, writes action log entries for selected changes and queues the item in the Marten
 * session.
 */
using System.Linq.Expressions;
using JasperFx.Core;
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.CredentialSources;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Api.EmployeeGroups.Entities;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Shared.Extensions;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.VaultItems.Endpoints;

/// <summary>
/// Holds the validation step and the handler for the same route; Load and Post receive the same
/// UpdateVaultItem request and the same loaded VaultItem.
/// </summary>
public static class UpdateVaultItemEndpoint
{
    /// <summary>
    /// The checks run in a fixed order: folder move, vault move, per-type credential sources,
    /// access control entries, icon file, then item permission. A request with several faults
    /// therefore reports only the earliest one. The item parameter is the document already loaded
    /// for the route, so its stored passwords can be handed to each credential source check.
    /// </summary>
    public static async Task<ProblemDetails?> Load(
        UpdateVaultItem request,
        VaultItem item,
        IDocumentSession session,
        IEnumerable<ICredentialLoader> credentialLoaders,
        ICurrentUserService currentUserService,
        IAccessControlService accessControlService,
        IFileService fileService)
    {
        // Validate the updates if there is an updated vaultfolder id
        if (request.NewVaultFolderId.GetNotNull(out var newVaultFolderId) && !request.NewVault.GetNotNull(out _))
        {
            // This block is reached only when a folder id is given without a new vault. When both
            // are given, the NewVault block below validates the target, and InternalPost also
            // prefers NewVault, so the bare folder id is then ignored.
            var newVaultFolder =
                await session.LoadAsync<VaultFolder>(newVaultFolderId);

            // A soft-deleted folder is treated like a missing one and gives 404.
            if (newVaultFolder is null or { Deleted: true })
                return new ProblemDetails
                {
                    Detail = "No vaultfolder found with id '" + newVaultFolderId + "'.",
                    Status = StatusCodes.Status404NotFound
                };

            // A folder-only change must stay inside the item's current vault. Moving to another
            // vault has to go through NewVault, which carries both a vault id and a folder id.
            if (newVaultFolder.VaultId != item.VaultId)
                return new ProblemDetails
                {
                    Detail = $"Parent vaultfolder '{newVaultFolder.Id}' is not in vault '{item.VaultId}'.",
                    Status = StatusCodes.Status400BadRequest
                };

            // Write access is required on the destination folder, not only on the item. Any
            // problem the access control service returns is passed through unchanged.
            if (await accessControlService.CanAccessVaultFolder(newVaultFolder, RequestedPermission.Write) is
                { } problemDetails)
                return problemDetails;
        }

        // Validate the updates if there is an updated vault
        if (request.NewVault.GetNotNull(out var newVault))
        {
            // The vault and the folder are loaded separately, so each can fail with its own 404
            // message before their pairing is checked.
            var vault = await session.LoadAsync<Vault>(newVault.VaultId);

            if (vault is null or { Deleted: true })
                return new ProblemDetails
                {
                    Detail = "No vault found with id '" + newVault.VaultId + "'.",
                    Status = StatusCodes.Status404NotFound
                };

            // The folder id here comes from NewVault, not from NewVaultFolderId.
            var parentVaultFolder =
                await session.LoadAsync<VaultFolder>(newVault.VaultFolderId);

            if (parentVaultFolder is null or { Deleted: true })
                return new ProblemDetails
                {
                    Detail = "No vaultfolder found with id '" + newVault.VaultFolderId + "'.",
                    Status = StatusCodes.Status404NotFound
                };

            // For example, vault A with a folder that belongs to vault B fails here with 400, even
            // though both documents exist and are not deleted.
            if (parentVaultFolder.VaultId != vault.Id)
                return new ProblemDetails
                {
                    Detail =
                        $"New vault parent-vaultfolder '{parentVaultFolder.Id}' is not in new vault '{vault.Id}'.",
                    Status = StatusCodes.Status400BadRequest
                };

            // As in the folder-only move, write access is checked on the destination folder.
            if (await accessControlService.CanAccessVaultFolder(parentVaultFolder, RequestedPermission.Write) is
                { } problemDetails)
                return problemDetails;
        }

        // Credential checks depend on the item's concrete type. Request fields for a credential
        // kind that the item's type does not have are not validated in this block.
        if (item is VaultItemRdp itemRdp)
        {
            // A new shared password is validated only when both the credential update and its
            // NewPassword are present, and the item's current stored password is passed along with
            // it. Because && short-circuits, the await never runs when either part is missing.
            if (request.NewCredential.GetNotNull(out var newCredential) &&
                newCredential.NewPassword.GetNotNull(out var setCredential) &&
                await setCredential.ValidateCredentialSource(session, credentialLoaders, itemRdp.Credential.Password) is
                    { } problemDetails)
                return problemDetails;
            
            // The personal credential used for comparison is the current user's own entry. If the
            // user has no entry yet, the null-conditional chain passes null as the existing
            // password. RequiredCurrentUser is read inside the lambda for each entry examined.
            if (request.NewPersonalCredential.GetNotNull(out var newPersonalCredential) &&
                newPersonalCredential.NewPassword.GetNotNull(out var setPersonalCredential) &&
                await setPersonalCredential.ValidateCredentialSource(session, credentialLoaders,
                    itemRdp.PersonalCredentials.FirstOrDefault(f => f.EmployeeId == currentUserService.RequiredCurrentUser.Id)?.Credential
                        .Password) is { } problemDetails2)
                return problemDetails2;

            // The gateway has three parts that are validated independently: the shared credential,
            // the personal credential and the access token. The first part that fails is returned.
            if (request.NewGateway.GetNotNull(out var newGateway))
            {
                if (newGateway.NewCredential.GetNotNull(out var newGatewayCredential) &&
                    newGatewayCredential.NewPassword.GetNotNull(out var setGatewayCredential) &&
                    await setGatewayCredential.ValidateCredentialSource(session, credentialLoaders,
                        itemRdp.Gateway.Credential.Password) is { } problemDetails3)
                    return problemDetails3;

                // Unlike the other personal lookups, which take the first match, this one uses
                // SingleOrDefault. It therefore throws if the current user has more than one
                // gateway entry.
                if (newGateway.NewPersonalCredential.GetNotNull(out var newGatewayPersonalCredential) &&
                    newGatewayPersonalCredential.NewPassword.GetNotNull(out var setGatewayPersonalCredential) &&
                    await setGatewayPersonalCredential.ValidateCredentialSource(session, credentialLoaders,
                        itemRdp.Gateway.PersonalCredentials.SingleOrDefault(f => f.EmployeeId == currentUserService.RequiredCurrentUser.Id)?.Credential.Password) is
                        { } problemDetails5)
                    return problemDetails5;

                // The access token is validated directly, without a NewPassword wrapper, against
                // the gateway's current token.
                if (newGateway.NewAccessToken.GetNotNull(out var newGatewayAccessToken) &&
                    await newGatewayAccessToken.ValidateCredentialSource(session, credentialLoaders,
                        itemRdp.Gateway.AccessToken) is { } problemDetails4)
                    return problemDetails4;
            }
        }

        // SSH follows the RDP pattern without a gateway. The shared credential is checked against
        // the item's password, then the personal credential against the current user's entry or
        // null.
        if (item is VaultItemSsh itemSsh)
        {
            if (request.NewSshCredential.GetNotNull(out var newSshCredential) &&
                newSshCredential.NewPassword.GetNotNull(out var setSshCredential) &&
                await setSshCredential.ValidateCredentialSource(session, credentialLoaders,
                    itemSsh.Credential.Password) is
                    { } problemDetails)
                return problemDetails;

            if (request.NewPersonalSshCredential.GetNotNull(out var newPersonalSshCredential) &&
                newPersonalSshCredential.NewPassword.GetNotNull(out var setPersonalSshCredential) &&
                await setPersonalSshCredential.ValidateCredentialSource(session, credentialLoaders,
                    itemSsh.PersonalCredentials.FirstOrDefault(f => f.EmployeeId == currentUserService.RequiredCurrentUser.Id)?.Credential
                        .Password) is { } problemDetails2)
                return problemDetails2;
        }

        // Same two checks for VNC items, against the VNC credential and the user's VNC personal
        // entry.
        if (item is VaultItemVnc itemVnc)
        {
            if (request.NewVncCredential.GetNotNull(out var newVncCredential) &&
                newVncCredential.NewPassword.GetNotNull(out var setVncCredential) &&
                await setVncCredential.ValidateCredentialSource(session, credentialLoaders,
                    itemVnc.Credential.Password) is
                    { } problemDetails)
                return problemDetails;

            if (request.NewPersonalVncCredential.GetNotNull(out var newPersonalVncCredential) &&
                newPersonalVncCredential.NewPassword.GetNotNull(out var setPersonalVncCredential) &&
                await setPersonalVncCredential.ValidateCredentialSource(session, credentialLoaders,
                    itemVnc.PersonalCredentials.FirstOrDefault(f => f.EmployeeId == currentUserService.RequiredCurrentUser.Id)?.Credential
                        .Password) is { } problemDetails2)
                return problemDetails2;
        }

        // Same two checks for website items.
        if (item is VaultItemWebsite itemWebsite)
        {
            if (request.NewWebsiteCredential.GetNotNull(out var newWebsiteCredential) &&
                newWebsiteCredential.NewPassword.GetNotNull(out var setWebsiteCredential) &&
                await setWebsiteCredential.ValidateCredentialSource(session, credentialLoaders,
                    itemWebsite.Credential.Password) is
                    { } problemDetails)
                return problemDetails;

            if (request.NewPersonalWebsiteCredential.GetNotNull(out var newPersonalWebsiteCredential) &&
                newPersonalWebsiteCredential.NewPassword.GetNotNull(out var setPersonalWebsiteCredential) &&
                await setPersonalWebsiteCredential.ValidateCredentialSource(session, credentialLoaders,
                    itemWebsite.PersonalCredentials.FirstOrDefault(f => f.EmployeeId == currentUserService.RequiredCurrentUser.Id)?.Credential
                        .Password) is { } problemDetails2)
                return problemDetails2;
        }

        // TeamViewer items are entered only when a credential update is present, and they have no
        // personal credential. The regular password and the Windows password are each validated
        // against their own stored value.
        if (item is VaultItemTeamViewer itemTeamViewer &&
            request.NewTeamViewerCredential.GetNotNull(out var newTeamViewerCredential))
        {
            if (newTeamViewerCredential.NewPassword.GetNotNull(out var newTeamViewerPassword) &&
                await newTeamViewerPassword.ValidateCredentialSource(session, credentialLoaders,
                    itemTeamViewer.Credential.Password) is { } problemDetails)
                return problemDetails;

            if (newTeamViewerCredential.NewWindowsPassword.GetNotNull(out var newTeamViewerWindowsPassword) &&
                await newTeamViewerWindowsPassword.ValidateCredentialSource(session, credentialLoaders,
                    itemTeamViewer.Credential.WindowsPassword) is { } problemDetails2)
                return problemDetails2;
        }

        // Same as TeamViewer: the password and the Windows password are each checked against their
        // stored counterparts.
        if (item is VaultItemSupremo itemSupremo &&
            request.NewSupremoCredential.GetNotNull(out var newSupremoCredential))
        {
            if (newSupremoCredential.NewPassword.GetNotNull(out var newSupremoPassword) &&
                await newSupremoPassword.ValidateCredentialSource(session, credentialLoaders,
                    itemSupremo.Credential.Password) is { } problemDetails)
                return problemDetails;

            if (newSupremoCredential.NewWindowsPassword.GetNotNull(out var newSupremoWindowsPassword) &&
                await newSupremoWindowsPassword.ValidateCredentialSource(session, credentialLoaders,
                    itemSupremo.Credential.WindowsPassword) is { } problemDetails2)
                return problemDetails2;
        }

        // Additional app items use the shared and personal pattern seen for SSH.
        if (item is VaultItemAdditionalApp itemAdditionalApp)
        {
            if (request.NewAdditionalAppCredential.GetNotNull(out var newAdditionalAppCredential) &&
                newAdditionalAppCredential.NewPassword.GetNotNull(out var setAdditionalAppCredential) &&
                await setAdditionalAppCredential.ValidateCredentialSource(session, credentialLoaders,
                    itemAdditionalApp.Credential.Password) is
                    { } problemDetails)
                return problemDetails;

            if (request.NewPersonalAdditionalAppCredential.GetNotNull(out var newPersonalAdditionalAppCredential) &&
                newPersonalAdditionalAppCredential.NewPassword.GetNotNull(out var setPersonalAdditionalAppCredential) &&
                await setPersonalAdditionalAppCredential.ValidateCredentialSource(session, credentialLoaders,
                    itemAdditionalApp.PersonalCredentials.FirstOrDefault(f => f.EmployeeId == currentUserService.RequiredCurrentUser.Id)?.Credential.Password) is
                    { } problemDetails2)
                return problemDetails2;
        }

        // File browser items use the shared and personal pattern seen for SSH.
        if (item is VaultItemFileBrowser itemFileBrowser)
        {
            if (request.NewFileBrowserCredential.GetNotNull(out var newFileBrowserCredential) &&
                newFileBrowserCredential.NewPassword.GetNotNull(out var setFileBrowserCredential) &&
                await setFileBrowserCredential.ValidateCredentialSource(session, credentialLoaders,
                    itemFileBrowser.Credential.Password) is
                    { } problemDetails)
                return problemDetails;

            if (request.NewPersonalFileBrowserCredential.GetNotNull(out var newPersonalFileBrowserCredential) &&
                newPersonalFileBrowserCredential.NewPassword.GetNotNull(out var setPersonalFileBrowserCredential) &&
                await setPersonalFileBrowserCredential.ValidateCredentialSource(session, credentialLoaders,
                    itemFileBrowser.PersonalCredentials.FirstOrDefault(f => f.EmployeeId == currentUserService.RequiredCurrentUser.Id)?.Credential.Password) is
                    { } problemDetails2)
                return problemDetails2;
        }

        // Validate if there are updated access control entries
        if (request.NewAccessControlEntries.GetNotNull(out var newAccessControlEntries))
        {
            // Every entry must name an employee or a group. A single entry with neither rejects
            // the whole list.
            if (newAccessControlEntries.Any(f => f is { EmployeeId: null, GroupId: null }))
                return new ProblemDetails
                {
                    Detail = "One or more of the access control entries are invalid",
                    Status = StatusCodes.Status400BadRequest
                };

            // Ids are collected without removing duplicates, so the count comparison below also
            // rejects repeats. For example, listing employee E twice gives employeeIds.Count 2,
            // but the query matches one document, so 1 != 2 and the request fails.
            var employeeIds = newAccessControlEntries
                .Where(f => f.EmployeeId != null)
                .Select(f => f.EmployeeId!)
                .ToList();

            // One query counts how many of the ids exist as Employee documents, and any unknown id
            // makes the counts differ. An empty id list gives 0 == 0 and passes.
            if (await session.Query<Employee>().Where(x => employeeIds.Contains(x.Id)).CountAsync() != employeeIds.Count)
                return new ProblemDetails
                {
                    Detail = "One or more of the employees are invalid",
                    Status = StatusCodes.Status400BadRequest
                };

            // The same count check is applied to groups, with the same effect on unknown and
            // duplicate ids.
            var groupIds = newAccessControlEntries
                .Where(f => f.GroupId != null)
                .Select(f => f.GroupId!)
                .ToList();

            if (await session.Query<EmployeeGroup>().Where(x => groupIds.Contains(x.Id)).CountAsync() != groupIds.Count)
                return new ProblemDetails
                {
                    Detail = "One or more of the groups are invalid",
                    Status = StatusCodes.Status400BadRequest
                };

            // An empty list skips this rule, so clearing every entry is accepted. Otherwise at
            // least one entry must have a permission other than Read: entries that are all Read
            // are rejected, while any mix containing another permission passes.
            if (newAccessControlEntries.Count > 0)
            {
                if (newAccessControlEntries.All(f => f.Permission == AccessControlEntryPermission.Read))
                    return new ProblemDetails
                    {
                        Detail = "At least one access control entry with ReadWrite permission is required",
                        Status = StatusCodes.Status400BadRequest
                    };
            }
        }
        
        // Validate existence of new icon file
        if (request.NewIconFileId.GetNotNull(out var iconFileId))
        {
            // The icon id must resolve to a stored file reference. A missing reference gives 404.
            var fileReference = await fileService.GetFileRef(iconFileId);
            if (fileReference == null)
            {
                return new ProblemDetails
                {
                    Status = StatusCodes.Status404NotFound,
                    Detail = "File not found."
                };
            }

            // A file whose Type metadata names a different type is rejected with the same 404 as a
            // missing file. A file with no Type entry at all passes. The type comparison ignores
            // case.
            if (fileReference.Metadata.TryGetValue(FileMetadata.Type, out var type) &&
                !string.Equals(type, VaultItemIconFileTypeHandler.TheFileType, StringComparison.OrdinalIgnoreCase))
            {
                return new ProblemDetails
                {
                    Status = StatusCodes.Status404NotFound,
                    Detail = "File not found."
                };
            }
        }

        // Item permission is checked last. If the request carries any personal updates, Read is
        // enough to pass; otherwise Write is required. InternalPost then checks write access
        // again, so a caller who passed with Read gets only the personal parts applied.
        var accessProblem =
            await accessControlService.CanAccessVaultItem(item, request.HasPersonalUpdates()
                ? RequestedPermission.Read
                : RequestedPermission.Write);
        if (accessProblem is { } problemDetails6)
            return problemDetails6;

        // Returning this value tells Wolverine to go on to Post.
        return WolverineContinue.NoProblems;
    }

    /// <summary>
    /// The Document attribute loads the VaultItem by the route id, requires it to exist and
    /// excludes soft-deleted documents. All the work is done in InternalPost, passing every service
    /// through.
    /// </summary>
    [Authorize]
    [RequiresLicense]
    [WolverinePost("/api/vaultitems/{id}")]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status403Forbidden)]
    public static Task<VaultItem> Post(
        UpdateVaultItem request,
        [Document(Required = true, MaybeSoftDeleted = false)] VaultItem item,
        IDocumentSession session,
        IPersistedCryptoService persistedCryptoService,
        IFileService fileService,
        ILoggerFactory loggerFactory,
        ICurrentUserService currentUserService,
        IActionLogService? actionLogService,
        IAccessControlService? accessControlService) =>
        InternalPost(request, item, session, persistedCryptoService, fileService, loggerFactory, currentUserService,
            actionLogService, accessControlService);

    // ReSharper disable once MemberCanBePrivate.Global
    internal static async Task<VaultItem> InternalPost(
        UpdateVaultItem request,
        VaultItem item,
        IDocumentSession session,
        IPersistedCryptoService persistedCryptoService,
        IFileService fileService,
        ILoggerFactory loggerFactory,
        ICurrentUserService? currentUserService = null,
        IActionLogService? actionLogService = null,
        IAccessControlService? accessControlService = null)
    {
        // canWrite is true when there is no current user or no access control service, so a caller
        // passing only the required arguments updates every shared field. Otherwise it is true
        // only when CanAccessVaultItem for Write returns no problem. A caller who passed Load with
        // Read has their shared-field changes skipped here without any error.
        var canWrite = currentUserService?.CurrentUser == null || accessControlService == null ||
                       await accessControlService.CanAccessVaultItem(item, RequestedPermission.Write) == null;

        // Equal names are skipped, so no log entry is written for a no-op. The log call runs
        // before the assignment and receives the old and new names explicitly.
        if (canWrite && request.NewName.GetNotNull(out var newName) && item.Name != newName)
        {
            actionLogService?.VaultItemNameUpdated(item, item.Name, newName);
            item.Name = newName;
        }

        // The description is read with Get rather than GetNotNull, so a null value can be assigned
        // to clear it. The log entry is written after the assignment and receives the item's
        // current name.
        if (canWrite && request.NewDescription.Get(out var newDescription) && item.Description != newDescription)
        {
            item.Description = newDescription;

            actionLogService?.VaultItemDescriptionUpdated(item, item.Name);
        }

        // NewVault takes precedence. When it is present, both the vault id and the folder id are
        // set, and the else branch keeps NewVaultFolderId from also applying. This matches Load,
        // which skipped validating the bare folder id in that case.
        if (canWrite && request.NewVault.GetNotNull(out var newVault))
        {
            item.VaultId = newVault.VaultId;
            item.VaultFolderId = newVault.VaultFolderId;
            actionLogService?.VaultItemParentFolderUpdated(item);
        }
        else if (canWrite && request.NewVaultFolderId.GetNotNull(out var newVaultFolderId))
        {
            // Only the folder changes here; Load already checked that this folder lies in the
            // item's current vault.
            item.VaultFolderId = newVaultFolderId;
            actionLogService?.VaultItemParentFolderUpdated(item);
        }

        // NotEquivalentTo keeps an unchanged list from being logged or replaced. The log call runs
        // before the list is swapped in.
        if (canWrite && request.NewAccessControlEntries.GetNotNull(out var newAccessControlEntries) &&
            item.AccessControlEntries.NotEquivalentTo(newAccessControlEntries))
        {
            actionLogService?.VaultItemAccessControlEntriesUpdated(item);
            item.AccessControlEntries = newAccessControlEntries;
        }

        // The icon id is assigned without comparison or log entry. Because it is read with Get, a
        // null can be set and removes the icon reference.
        if (canWrite && request.NewIconFileId.Get(out var iconFileId))
        {
            item.IconFileId = iconFileId;
        }

        // The flag is assigned only when it differs. A null value becomes false through
        // GetValueOrDefault.
        if (canWrite && request.ShowConnectedEmployeesWarning.Get(out var showConnectedEmployeesWarning) &&
            item.ShowConnectedEmployeesWarning != showConnectedEmployeesWarning)
        {
            item.ShowConnectedEmployeesWarning = showConnectedEmployeesWarning.GetValueOrDefault();
        }

        // Most RDP settings below are copied as given, without comparing to the current value or
        // writing a log entry. Only the host and the credentials produce log entries.
        if (item is VaultItemRdp itemRdp)
        {
            if (canWrite && request.NewHost.Get(out var newHost) && itemRdp.Host != newHost)
            {
                itemRdp.Host = newHost;

                actionLogService?.VaultItemRdpHostUpdated(item);
            }

            // The port is copied without a change check, so resending the same value is harmless
            // and unlogged.
            if (canWrite && request.NewPort.Get(out var newPort))
            {
                itemRdp.Port = newPort;
            }

            if (canWrite && request.NewConnectToConsole.Get(out var newConnectToConsole))
            {
                itemRdp.ConnectToConsole = newConnectToConsole;
            }

            // The value is unwrapped with .Value, which relies on GetNotNull having excluded null.
            if (canWrite && request.NewUseCredentialsFromParentFolders.GetNotNull(out var newUseCredentialsFromParentFolders))
            {
                itemRdp.UseCredentialsFromParentFolders = newUseCredentialsFromParentFolders.Value;
            }

            // ApplyTo is given the item's existing credential object, the crypto service and the
            // VaultItemPassword key purpose. The log entry is written only when it returns true.
            if (canWrite && request.NewCredential.GetNotNull(out var newRdpCredential) &&
                newRdpCredential.ApplyTo(itemRdp.Credential, persistedCryptoService, loggerFactory,
                    KeyPurpose.VaultItemPassword))
            {
                actionLogService?.VaultItemRdpCredentialUpdated(item);
            }

            // Personal credentials ignore canWrite and need only a current user, which matches
            // Load accepting Read for personal updates. With no current user, as in calls that
            // omit the optional services, personal updates are never applied.
            if (currentUserService?.CurrentUser != null &&
                request.NewPersonalCredential.GetNotNull(out var newPersonalRdpCredential) &&
                newPersonalRdpCredential.ApplyTo(itemRdp.PersonalCredentials,
                    persistedCryptoService, loggerFactory,
                    KeyPurpose.VaultItemPassword, currentUserService.RequiredCurrentUser))
            {
                actionLogService?.VaultItemPersonalRdpCredentialUpdated(item);
            }

            // GetNotNull means a null authentication level in the request leaves the stored value
            // unchanged. The display, redirection and keep-alive settings that follow use Get
            // instead.
            if (canWrite && request.NewAuthenticationLevel.GetNotNull(out var newAuthenticationLevel))
            {
                itemRdp.AuthenticationLevel = newAuthenticationLevel;
            }

            if (canWrite && request.NewResizeBehavior.Get(out var newResizeBehavior))
            {
                itemRdp.ResizeBehavior = newResizeBehavior;
            }

            if (canWrite && request.NewDesktopWidth.Get(out var newDesktopWidth))
            {
                itemRdp.DesktopWidth = newDesktopWidth;
            }

            if (canWrite && request.NewDesktopHeight.Get(out var newDesktopHeight))
            {
                itemRdp.DesktopHeight = newDesktopHeight;
            }

            if (canWrite && request.NewAutoScaling.Get(out var newAutoScaling))
            {
                itemRdp.AutoScaling = newAutoScaling;
            }

            if (canWrite && request.NewInitialScalingLevel.Get(out var newInitialScalingLevel))
            {
                itemRdp.InitialScalingLevel = newInitialScalingLevel;
            }

            if (canWrite && request.NewColorDepth.Get(out var newColorDepth))
            {
                itemRdp.ColorDepth = newColorDepth;
            }

            if (canWrite && request.NewAudioRedirection.Get(out var newAudioRedirection))
            {
                itemRdp.AudioRedirection = newAudioRedirection;
            }

            if (canWrite && request.NewAudioQuality.Get(out var newAudioQuality))
            {
                itemRdp.AudioQuality = newAudioQuality;
            }

            if (canWrite && request.NewAudioCaptureRedirection.Get(out var newAudioCaptureRedirection))
            {
                itemRdp.AudioCaptureRedirection = newAudioCaptureRedirection;
            }

            if (canWrite && request.NewVideoPlaybackRedirection.Get(out var newVideoPlaybackRedirection))
            {
                itemRdp.VideoPlaybackRedirection = newVideoPlaybackRedirection;
            }

            if (canWrite && request.NewKeyboardShortcutRedirection.Get(out var newKeyboardShortcutRedirection))
            {
                itemRdp.KeyboardShortcutRedirection = newKeyboardShortcutRedirection;
            }

            if (canWrite && request.NewPrinterRedirection.Get(out var newPrinterRedirection))
            {
                itemRdp.PrinterRedirection = newPrinterRedirection;
            }

            if (canWrite && request.NewSerialPortRedirection.Get(out var newSerialPortRedirection))
            {
                itemRdp.SerialPortRedirection = newSerialPortRedirection;
            }

            if (canWrite && request.NewLocationRedirection.Get(out var newLocationRedirection))
            {
                itemRdp.LocationRedirection = newLocationRedirection;
            }

            if (canWrite && request.NewCameraRedirection.Get(out var newCameraRedirection))
            {
                itemRdp.CameraRedirection = newCameraRedirection;
            }

            if (canWrite && request.NewDevicesRedirection.Get(out var newDevicesRedirection))
            {
                itemRdp.DevicesRedirection = newDevicesRedirection;
            }

            if (canWrite && request.NewDriveRedirection.Get(out var newDriveRedirection))
            {
                itemRdp.DriveRedirection = newDriveRedirection;
            }

            if (canWrite && request.NewClipboardRedirection.Get(out var newClipboardRedirection))
            {
                itemRdp.ClipboardRedirection = newClipboardRedirection;
            }

            if (canWrite && request.NewSmartCardRedirection.Get(out var newSmartCardRedirection))
            {
                itemRdp.SmartCardRedirection = newSmartCardRedirection;
            }

            if (canWrite && request.NewNetworkConnectionType.Get(out var newNetworkConnectionType))
            {
                itemRdp.NetworkConnectionType = newNetworkConnectionType;
            }

            if (canWrite && request.NewWallpaper.Get(out var newWallpaper))
            {
                itemRdp.Wallpaper = newWallpaper;
            }

            if (canWrite && request.NewFontSmoothing.Get(out var newFontSmoothing))
            {
                itemRdp.FontSmoothing = newFontSmoothing;
            }

            if (canWrite && request.NewDesktopComposition.Get(out var newDesktopComposition))
            {
                itemRdp.DesktopComposition = newDesktopComposition;
            }

            if (canWrite && request.NewFullWindowDrag.Get(out var newFullWindowDrag))
            {
                itemRdp.FullWindowDrag = newFullWindowDrag;
            }

            if (canWrite && request.NewMenuAnimations.Get(out var newMenuAnimations))
            {
                itemRdp.MenuAnimations = newMenuAnimations;
            }

            if (canWrite && request.NewVisualStyles.Get(out var newVisualStyles))
            {
                itemRdp.VisualStyles = newVisualStyles;
            }

            if (canWrite && request.NewBitmapCaching.Get(out var newBitmapCaching))
            {
                itemRdp.BitmapCaching = newBitmapCaching;
            }

            if (canWrite && request.NewAutoReconnect.Get(out var newAutoReconnect))
            {
                itemRdp.AutoReconnect = newAutoReconnect;
            }

            if (canWrite && request.NewAutoDetectBandwidth.Get(out var newAutoDetectBandwidth))
            {
                itemRdp.AutoDetectBandwidth = newAutoDetectBandwidth;
            }

            if (canWrite && request.NewCompression.Get(out var newCompression))
            {
                itemRdp.Compression = newCompression;
            }

            // Both keep-alive interval fields exist on the item and are set independently of each
            // other and of KeepAlive.
            if (canWrite && request.NewConnectionKeepAliveIntervalInSeconds.Get(out var newConnectionKeepAliveIntervalInSeconds))
            {
                itemRdp.ConnectionKeepAliveIntervalInSeconds = newConnectionKeepAliveIntervalInSeconds;
            }

            if (canWrite && request.NewKeepAlive.Get(out var newKeepAlive))
            {
                itemRdp.KeepAlive = newKeepAlive;
            }

            if (canWrite && request.NewKeepAliveMode.Get(out var newKeepAliveMode))
            {
                itemRdp.KeepAliveMode = newKeepAliveMode;
            }

            if (canWrite && request.NewKeepAliveIntervalInSeconds.Get(out var newKeepAliveIntervalInSeconds))
            {
                itemRdp.KeepAliveIntervalInSeconds = newKeepAliveIntervalInSeconds;
            }

            // The gateway is not gated on canWrite here. Its ApplyTo receives canWrite and the
            // user service and decides which parts to apply, and no log entry is written for
            // gateway changes in this method.
            if (request.NewGateway.GetNotNull(out var newGateway))
            {
                newGateway.ApplyTo(itemRdp.Gateway, persistedCryptoService, loggerFactory,
                    KeyPurpose.VaultItemPassword, currentUserService, canWrite);
            }
        }
        
        // SSH mirrors the RDP handling of host, port, parent-folder credentials and credentials.
        if (item is VaultItemSsh itemSsh)
        {
            if (canWrite && request.NewHost.Get(out var newHost) && itemSsh.Host != newHost)
            {
                itemSsh.Host = newHost;
                
                actionLogService?.VaultItemSshHostUpdated(item);
            }

            if (canWrite && request.NewPort.Get(out var newPort))
            {
                itemSsh.Port = newPort;
            }

            if (canWrite && request.NewUseCredentialsFromParentFolders.GetNotNull(out var newUseCredentialsFromParentFolders))
            {
                itemSsh.UseCredentialsFromParentFolders = newUseCredentialsFromParentFolders.Value;
            }

            // Unlike the RDP ApplyTo, the SSH credential ApplyTo is awaited and also receives the
            // file service.
            if (canWrite && request.NewSshCredential.GetNotNull(out var newSshCredential) &&
                await newSshCredential.ApplyTo(itemSsh.Credential, persistedCryptoService, loggerFactory,
                    fileService, KeyPurpose.VaultItemPassword))
            {
                actionLogService?.VaultItemSshCredentialUpdated(item);
            }

            // The personal SSH credential is applied under the same current-user rule as RDP and
            // uses the asynchronous ApplyTo with the file service.
            if (currentUserService?.CurrentUser != null &&
                request.NewPersonalSshCredential.GetNotNull(out var newPersonalSshCredential) &&
                await newPersonalSshCredential.ApplyTo(itemSsh.PersonalCredentials,
                    persistedCryptoService, loggerFactory, fileService,
                    KeyPurpose.VaultItemPassword, currentUserService.RequiredCurrentUser))
            {
                actionLogService?.VaultItemPersonalSshCredentialUpdated(item);
            }

            // Fingerprint changes are compared and logged, unlike the two switches below.
            if (canWrite && request.NewFingerprint.Get(out var newFingerprint) && itemSsh.Fingerprint != newFingerprint)
            {
                itemSsh.Fingerprint = newFingerprint;

                actionLogService?.VaultItemSshFingerprintUpdated(item);
            }

            if (canWrite && request.NewAutoSwitchToRoot.Get(out var newAutoSwitchToRoot))
            {
                itemSsh.AutoSwitchToRoot = newAutoSwitchToRoot;
            }

            if (canWrite && request.NewActivateFileBrowser.Get(out var newActivateFileBrowser))
            {
                itemSsh.ActivateFileBrowser = newActivateFileBrowser;
            }
        }
        
        // VNC follows the RDP credential pattern with the synchronous ApplyTo and has no
        // type-specific settings beyond host and port.
        if (item is VaultItemVnc itemVnc)
        {
            if (canWrite && request.NewHost.Get(out var newHost) && itemVnc.Host != newHost)
            {
                itemVnc.Host = newHost;
                
                actionLogService?.VaultItemVncHostUpdated(item);
            }

            if (canWrite && request.NewPort.Get(out var newPort))
            {
                itemVnc.Port = newPort;
            }

            if (canWrite && request.NewUseCredentialsFromParentFolders.GetNotNull(out var newUseCredentialsFromParentFolders))
            {
                itemVnc.UseCredentialsFromParentFolders = newUseCredentialsFromParentFolders.Value;
            }

            if (canWrite && request.NewVncCredential.GetNotNull(out var newVncCredential) &&
                newVncCredential.ApplyTo(itemVnc.Credential, persistedCryptoService, loggerFactory,
                    KeyPurpose.VaultItemPassword))
            {
                actionLogService?.VaultItemVncCredentialUpdated(item);
            }

            // The personal VNC credential needs only a current user, not canWrite.
            if (currentUserService?.CurrentUser != null &&
                request.NewPersonalVncCredential.GetNotNull(out var newPersonalVncCredential) &&
                newPersonalVncCredential.ApplyTo(itemVnc.PersonalCredentials,
                    persistedCryptoService, loggerFactory,
                    KeyPurpose.VaultItemPassword, currentUserService.RequiredCurrentUser))
            {
                actionLogService?.VaultItemPersonalVncCredentialUpdated(item);
            }
        }
        
        // The URL is compared and logged. The flags and enums below are assigned directly through
        // .Value after GetNotNull, so a null in the request leaves each of them unchanged.
        if (item is VaultItemWebsite itemWebsite)
        {
            if (canWrite && request.NewUrl.Get(out var newUrl) && itemWebsite.Url != newUrl)
            {
                itemWebsite.Url = newUrl;
                
                actionLogService?.VaultItemWebsiteUrlUpdated(item);
            }

            // Set without a change check or log entry, like the other website switches.
            if (canWrite && request.NewAllowSingleSignOnUsingOSPrimaryAccount.GetNotNull(out var newAllowSingleSignOnUsingOSPrimaryAccount))
            {
                itemWebsite.AllowSingleSignOnUsingOSPrimaryAccount = newAllowSingleSignOnUsingOSPrimaryAccount.Value;
            }

            if (canWrite && request.NewUseCredentialsFromParentFolders.GetNotNull(out var newUseCredentialsFromParentFolders))
            {
                itemWebsite.UseCredentialsFromParentFolders = newUseCredentialsFromParentFolders.Value;
            }

            if (canWrite && request.NewWebsiteCredential.GetNotNull(out var newWebsiteCredential) &&
                newWebsiteCredential.ApplyTo(itemWebsite.Credential, persistedCryptoService, loggerFactory,
                    KeyPurpose.VaultItemPassword))
            {
                actionLogService?.VaultItemWebsiteCredentialUpdated(item);
            }

            if (currentUserService?.CurrentUser != null &&
                request.NewPersonalWebsiteCredential.GetNotNull(out var newPersonalWebsiteCredential) &&
                newPersonalWebsiteCredential.ApplyTo(itemWebsite.PersonalCredentials,
                    persistedCryptoService, loggerFactory,
                    KeyPurpose.VaultItemPassword, currentUserService.RequiredCurrentUser))
            {
                actionLogService?.VaultItemPersonalWebsiteCredentialUpdated(item);
            }

            // AutoLogin and AutoSubmitLogin are set independently of each other; neither
            // assignment looks at the other.
            if (canWrite && request.NewAutoLogin.GetNotNull(out var newAutoLogin))
            {
                itemWebsite.AutoLogin = newAutoLogin.Value;
            }

            if (canWrite && request.NewAutoSubmitLogin.GetNotNull(out var newAutoSubmitLogin))
            {
                itemWebsite.AutoSubmitLogin = newAutoSubmitLogin.Value;
            }

            if (canWrite && request.NewIgnoreCertificateErrors.GetNotNull(out var newIgnoreCertificateErrors))
            {
                itemWebsite.IgnoreCertificateErrors = newIgnoreCertificateErrors.Value;
            }

            if (canWrite && request.NewWebSessionMode.GetNotNull(out var newWebSessionMode))
            {
                itemWebsite.WebSessionMode = newWebSessionMode.Value;
            }

            if (canWrite && request.NewTOTPBehavior.GetNotNull(out var newTotpBehavior))
            {
                itemWebsite.TOTPBehavior = newTotpBehavior.Value;
            }
        }
        
        // TeamViewer items have only an id and a shared credential, so a personal credential
        // update in the request is not applied to them.
        if (item is VaultItemTeamViewer itemTeamViewer)
        {
            if (canWrite && request.NewTeamViewerID.Get(out var newTeamViewerId) && itemTeamViewer.TeamViewerID != newTeamViewerId)
            {
                itemTeamViewer.TeamViewerID = newTeamViewerId;
                
                actionLogService?.VaultItemTeamViewerIdUpdated(item);
            }
            
            // Both the password and the Windows password travel in this one credential update.
            // Load validated whichever of the two was set.
            if (canWrite && request.NewTeamViewerCredential.GetNotNull(out var newTeamViewerCredential) &&
                newTeamViewerCredential.ApplyTo(itemTeamViewer.Credential, persistedCryptoService, loggerFactory,
                    KeyPurpose.VaultItemPassword))
            {
                actionLogService?.VaultItemTeamViewerCredentialUpdated(item);
            }
        }
        
        // Supremo items are handled like TeamViewer: the id is compared and logged, and the shared
        // credential is applied with a log entry only when ApplyTo reports a change.
        if (item is VaultItemSupremo itemSupremo)
        {
            if (canWrite && request.NewSupremoID.Get(out var newSupremoId) && itemSupremo.SupremoID != newSupremoId)
            {
                itemSupremo.SupremoID = newSupremoId;
                
                actionLogService?.VaultItemSupremoIdUpdated(item);
            }
            
            if (canWrite && request.NewSupremoCredential.GetNotNull(out var newSupremoCredential) &&
                newSupremoCredential.ApplyTo(itemSupremo.Credential, persistedCryptoService, loggerFactory,
                    KeyPurpose.VaultItemPassword))
            {
                actionLogService?.VaultItemSupremoCredentialUpdated(item);
            }
        }
        
        // Additional app items follow the VNC pattern of host, port, shared credential and
        // personal credential.
        if (item is VaultItemAdditionalApp itemAdditionalApp)
        {
            if (canWrite && request.NewHost.Get(out var newHost) && itemAdditionalApp.Host != newHost)
            {
                itemAdditionalApp.Host = newHost;
                
                actionLogService?.VaultItemAdditionalAppHostUpdated(item);
            }

            if (canWrite && request.NewPort.Get(out var newPort))
            {
                itemAdditionalApp.Port = newPort;
            }

            // The shared credential is applied only with write access, and the log entry depends
            // on ApplyTo returning true.
            if (canWrite && request.NewAdditionalAppCredential.GetNotNull(out var newAdditionalAppCredential) &&
                newAdditionalAppCredential.ApplyTo(itemAdditionalApp.Credential, persistedCryptoService, loggerFactory,
                    KeyPurpose.VaultItemPassword))
            {
                actionLogService?.VaultItemAdditionalAppCredentialUpdated(item);
            }

            // The personal credential is applied for any current user, as for the other types.
            if (currentUserService?.CurrentUser != null &&
                request.NewPersonalAdditionalAppCredential.GetNotNull(out var newPersonalAdditionalAppCredential) &&
                newPersonalAdditionalAppCredential.ApplyTo(itemAdditionalApp.PersonalCredentials,
                    persistedCryptoService, loggerFactory,
                    KeyPurpose.VaultItemPassword, currentUserService.RequiredCurrentUser))
            {
                actionLogService?.VaultItemPersonalAdditionalAppCredentialUpdated(item);
            }
        }
        
        // File browser items compare and log changes to host, port, browser type and security
        // protocol, which is more than any other type logs.
        if (item is VaultItemFileBrowser itemFileBrowser)
        {
            if (canWrite && request.NewHost.Get(out var newHost) && itemFileBrowser.Host != newHost)
            {
                itemFileBrowser.Host = newHost;
                
                actionLogService?.VaultItemFileBrowserHostUpdated(item);
            }

            // Unlike the other item types, a port change here is compared and logged.
            if (canWrite && request.NewPort.Get(out var newPort) && itemFileBrowser.Port != newPort)
            {
                itemFileBrowser.Port = newPort;
                
                actionLogService?.VaultItemFileBrowserPortUpdated(item);
            }

            // A null browser type is ignored through the HasValue check rather than clearing the
            // field, and an unchanged value is skipped.
            if (canWrite && request.NewBrowserType.Get(out var newBrowserType) && newBrowserType.HasValue && itemFileBrowser.BrowserType != newBrowserType.Value)
            {
                itemFileBrowser.BrowserType = newBrowserType.Value;
                
                actionLogService?.VaultItemFileBrowserBrowserTypeUpdated(item);
            }

            // GetNotNull plus .Value means a null protocol leaves the stored one unchanged.
            if (canWrite && request.NewSecurityProtocol.GetNotNull(out var newSecurityProtocol) &&
                itemFileBrowser.SecurityProtocol != newSecurityProtocol.Value)
            {
                itemFileBrowser.SecurityProtocol = newSecurityProtocol.Value;

                actionLogService?.VaultItemFileBrowserSecurityProtocolUpdated(item);
            }

            if (canWrite && request.NewUseCredentialsFromParentFolders.GetNotNull(out var newUseCredentialsFromParentFolders))
            {
                itemFileBrowser.UseCredentialsFromParentFolders = newUseCredentialsFromParentFolders.Value;
            }

            // As with SSH, the file browser credential ApplyTo is awaited and also receives the
            // file service.
            if (canWrite && request.NewFileBrowserCredential.GetNotNull(out var newFileBrowserCredential) &&
                await newFileBrowserCredential.ApplyTo(itemFileBrowser.Credential, persistedCryptoService, loggerFactory,
                    fileService, KeyPurpose.VaultItemPassword))
            {
                actionLogService?.VaultItemFileBrowserCredentialUpdated(item);
            }

            // Applied for any current user, independent of canWrite.
            if (currentUserService?.CurrentUser != null &&
                request.NewPersonalFileBrowserCredential.GetNotNull(out var newPersonalFileBrowserCredential) &&
                await newPersonalFileBrowserCredential.ApplyTo(itemFileBrowser.PersonalCredentials,
                    persistedCryptoService, loggerFactory, fileService,
                    KeyPurpose.VaultItemPassword, currentUserService.RequiredCurrentUser))
            {
                actionLogService?.VaultItemPersonalFileBrowserCredentialUpdated(item);
            }
        }

        // Store only registers the item with the Marten session. Nothing in this method saves
        // changes, so the write happens when the session is committed. The updated item is
        // returned as the response body.
        session.Store(item);
        return item;
    }
}
