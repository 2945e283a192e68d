/*
 * Validates and applies a POST that updates one vault folder, in two Wolverine phases. Load runs
 * first and returns a ProblemDetails that ends the request, or WolverineContinue.NoProblems to let
 * it go on to Post. Post hands everything to InternalPost, which changes the loaded folder,
 * cascades vault moves to descendant folders and items, writes action-log entries and stores the
 * folder in the Marten session. Each request field is optional: Get reports that a field was sent
 * with a value that may be null, and GetNotNull reports that it was sent with a non-null value.
 * Shared settings are gated on write access, while personal credentials only need a current user.
 */
using JasperFx.Core;
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.CredentialSources;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Endpoints;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Database;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Shared.Extensions;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.VaultFolders.Endpoints;

public static class UpdateVaultFolderEndpoint
{
    /// <summary>
    /// Runs each check in a fixed order and returns the first problem it finds, so later checks
    /// never run once one fails. The access check on the folder itself comes last, after the move,
    /// credential, ACL and icon checks.
    /// </summary>
    public static async Task<ProblemDetails> Load(
        UpdateVaultFolder request,
        VaultFolder folder,
        IDocumentSession session,
        IEnumerable<ICredentialLoader> credentialLoaders,
        ICurrentUserService currentUserService,
        IAccessControlService accessControlService,
        IFileService fileService)
    {
        // Validation for Move
        if (request.NewParentFolderId.Get(out string? newParentFolderId) && !request.NewVault.GetNotNull(out _) &&
            newParentFolderId is not null)
        {
            // This move stays in the same vault. It is validated only when NewParentFolderId was
            // sent non-null and NewVault was not sent. A null parent needs no lookup here, and a
            // NewVault request is validated by the next block instead.
            VaultFolder? parentFolder = await session.LoadAsync<VaultFolder>(newParentFolderId);
            if (parentFolder is null || parentFolder.Deleted)
            {
                return new ProblemDetails { Detail = $"No vaultfolder found with id '{newParentFolderId}'.", Status = 404 };
            }

            // A parent from another vault is refused because a plain parent change never rewrites
            // VaultId. Cross-vault moves must go through NewVault.
            if (parentFolder.VaultId != folder.VaultId)
            {
                return new ProblemDetails
                    { Detail = $"Parent vaultfolder '{parentFolder.Id}' is not in vault '{folder.VaultId}'.", Status = 400 };
            }

            // Refuses a parent that appears among the folder's descendants. Without this check,
            // the folder could become its own ancestor and form a cycle.
            IReadOnlyCollection<VaultFolder> childFolder =
                await session.AdvancedSql.GetAllChildFolders(folder.Id, true, true);
            if (childFolder.Any(f => f.Id == parentFolder.Id))
            {
                return new ProblemDetails
                    { Detail = $"Parent vaultfolder '{parentFolder.Id}' is a child of folder '{folder.Id}'.", Status = 400 };
            }

            // The caller needs write access on the destination parent, in addition to the
            // permission on the moved folder that is checked at the end of Load.
            ProblemDetails? denied = await accessControlService.CanAccessVaultFolder(parentFolder, RequestedPermission.Write);
            if (denied is not null)
            {
                return denied;
            }
        }

        // Validation for new vault
        if (request.NewVault.GetNotNull(out UpdateVaultFolderVault? newVault))
        {
            // The target vault must exist and must not be soft-deleted. Its ParentFolderId is
            // optional, and null leaves the folder without a parent in that vault.
            Vault? vault = await session.LoadAsync<Vault>(newVault.VaultId);
            if (vault is null || vault.Deleted)
            {
                return new ProblemDetails { Detail = $"No vault found with id '{newVault.VaultId}'.", Status = 404 };
            }

            if (newVault.ParentFolderId is not null)
            {
                VaultFolder? parentFolder = await session.LoadAsync<VaultFolder>(newVault.ParentFolderId);
                if (parentFolder is null || parentFolder.Deleted)
                {
                    return new ProblemDetails { Detail = $"No vaultfolder found with id '{newVault.ParentFolderId}'.", Status = 404 };
                }

                // The parent is compared with the new vault, not the folder's current one, because
                // InternalPost switches VaultId together with the parent.
                if (parentFolder.VaultId != vault.Id)
                {
                    return new ProblemDetails
                    {
                        Detail =
                            $"New vault parent-vaultfolder '{parentFolder.Id}' is not in new vault '{vault.Id}'.",
                        Status = 400
                    };
                }

                // This is the same cycle guard as for a plain move. It matters even across vaults,
                // because the target vault may be the current one.
                IReadOnlyCollection<VaultFolder> childFolder =
                    await session.AdvancedSql.GetAllChildFolders(folder.Id, true, true);
                if (childFolder.Any(f => f.Id == parentFolder.Id))
                {
                    return new ProblemDetails
                    {
                        Detail =
                            $"Parent vaultfolder '{parentFolder.Id}' is a child of folder '{folder.Id}'.",
                        Status = 400
                    };
                }

                ProblemDetails? denied = await accessControlService.CanAccessVaultFolder(parentFolder, RequestedPermission.Write);
                if (denied is not null)
                {
                    return denied;
                }
            }
        }

        // Each credential block validates only a newly sent password. It passes that password's
        // source, together with the folder's currently stored password, to
        // ValidateCredentialSource, and returns any problem it reports.
        if (request.NewRdpCredential.GetNotNull(out var newRdpCredential))
        {
            if (newRdpCredential.NewPassword.GetNotNull(out UpdatePassword? newPassword))
            {
                if (await newPassword.ValidateCredentialSource(session, credentialLoaders,
                        folder.RdpCredential.Password) is { } problemDetails)
                {
                    return problemDetails;
                }
            }
        }
        
        if (request.NewPersonalRdpCredential.GetNotNull(out var newPersonalRdpCredential))
        {
            if (newPersonalRdpCredential.NewPassword.GetNotNull(out UpdatePassword? newPassword))
            {
                // A personal credential is found by matching EmployeeId to the current user. If
                // that user has no entry yet, null is passed as the stored password.
                if (await newPassword.ValidateCredentialSource(session, credentialLoaders,
                        folder.PersonalRdpCredentials.FirstOrDefault(f =>
                            f.EmployeeId == currentUserService.RequiredCurrentUser.Id)?.Credential.Password) is
                    { } problemDetails)
                {
                    return problemDetails;
                }
            }
        }

        if (request.NewSshCredential.GetNotNull(out var newSshCredential))
        {
            if (newSshCredential.NewPassword.GetNotNull(out UpdatePassword? newPassword))
            {
                if (await newPassword.ValidateCredentialSource(session, credentialLoaders,
                        folder.SshCredential.Password) is { } problemDetails)
                {
                    return problemDetails;
                }
            }
        }
        
        if (request.NewPersonalSshCredential.GetNotNull(out var newPersonalSshCredential))
        {
            if (newPersonalSshCredential.NewPassword.GetNotNull(out UpdatePassword? newPassword))
            {
                if (await newPassword.ValidateCredentialSource(session, credentialLoaders,
                        folder.PersonalSshCredentials.FirstOrDefault(f =>
                            f.EmployeeId == currentUserService.RequiredCurrentUser.Id)?.Credential.Password) is
                    { } problemDetails)
                {
                    return problemDetails;
                }
            }
        }

        if (request.NewVncCredential.GetNotNull(out var newVncCredential))
        {
            if (newVncCredential.NewPassword.GetNotNull(out UpdatePassword? newPassword))
            {
                if (await newPassword.ValidateCredentialSource(session, credentialLoaders,
                        folder.VncCredential.Password) is { } problemDetails)
                {
                    return problemDetails;
                }
            }
        }

        if (request.NewPersonalVncCredential.GetNotNull(out var newPersonalVncCredential))
        {
            if (newPersonalVncCredential.NewPassword.GetNotNull(out UpdatePassword? newPassword))
            {
                if (await newPassword.ValidateCredentialSource(session, credentialLoaders,
                        folder.PersonalVncCredentials.FirstOrDefault(f =>
                            f.EmployeeId == currentUserService.RequiredCurrentUser.Id)?.Credential.Password) is
                    { } problemDetails)
                {
                    return problemDetails;
                }
            }
        }

        if (request.NewWebsiteCredential.GetNotNull(out var newWebsiteCredential))
        {
            if (newWebsiteCredential.NewPassword.GetNotNull(out UpdatePassword? newPassword))
            {
                if (await newPassword.ValidateCredentialSource(session, credentialLoaders,
                        folder.WebsiteCredential.Password) is { } problemDetails)
                {
                    return problemDetails;
                }
            }
        }

        if (request.NewPersonalWebsiteCredential.GetNotNull(out var newPersonalWebsiteCredential))
        {
            if (newPersonalWebsiteCredential.NewPassword.GetNotNull(out UpdatePassword? newPassword))
            {
                if (await newPassword.ValidateCredentialSource(session, credentialLoaders,
                        folder.PersonalWebsiteCredentials.FirstOrDefault(f =>
                            f.EmployeeId == currentUserService.RequiredCurrentUser.Id)?.Credential.Password) is
                    { } problemDetails)
                {
                    return problemDetails;
                }
            }
        }
        
        // The RDP gateway carries three independent parts: a shared credential, the caller's
        // personal credential and an access token. Any of them can be sent alone, and each is
        // validated on its own.
        if (request.NewRdpGateway.GetNotNull(out var newGateway))
        {
            if (newGateway.NewCredential.GetNotNull(out var newCredential))
            {
                if (newCredential.NewPassword.GetNotNull(out UpdatePassword? newPassword))
                {
                    if (await newPassword.ValidateCredentialSource(session, credentialLoaders,
                            folder.RdpGateway.Credential.Password) is { } problemDetails)
                    {
                        return problemDetails;
                    }
                }
            }
            if (newGateway.NewPersonalCredential.GetNotNull(out var newPersonalCredential))
            {
                if (newPersonalCredential.NewPassword.GetNotNull(out UpdatePassword? newPassword))
                {
                    if (await newPassword.ValidateCredentialSource(session, credentialLoaders,
                            folder.RdpGateway.PersonalCredentials.FirstOrDefault(f =>
                                f.EmployeeId == currentUserService.RequiredCurrentUser.Id)?.Credential.Password) is
                        { } problemDetails)
                    {
                        return problemDetails;
                    }
                }
            }
            // The access token is validated like a password, against the gateway's stored
            // AccessToken.
            if (newGateway.NewAccessToken.GetNotNull(out var newAccessToken))
            {
                if (await newAccessToken.ValidateCredentialSource(session, credentialLoaders,
                        folder.RdpGateway.AccessToken) is { } accessTokenProblemDetails)
                {
                    return accessTokenProblemDetails;
                }
            }
        }

        if (request.NewFileBrowserCredential.GetNotNull(out var newFileBrowserCredential))
        {
            if (newFileBrowserCredential.NewPassword.GetNotNull(out UpdatePassword? newPassword))
            {
                if (await newPassword.ValidateCredentialSource(session, credentialLoaders,
                        folder.FileBrowserCredential.Password) is { } problemDetails)
                {
                    return problemDetails;
                }
            }
        }

        if (request.NewPersonalFileBrowserCredential.GetNotNull(out var newPersonalFileBrowserCredential))
        {
            if (newPersonalFileBrowserCredential.NewPassword.GetNotNull(out UpdatePassword? newPassword))
            {
                if (await newPassword.ValidateCredentialSource(session, credentialLoaders,
                        folder.PersonalFileBrowserCredentials.FirstOrDefault(f =>
                            f.EmployeeId == currentUserService.RequiredCurrentUser.Id)?.Credential.Password) is
                    { } problemDetails)
                {
                    return problemDetails;
                }
            }
        }

        // Rejects null entries and entries that name neither an employee nor a group. An entry
        // naming both is counted in both the employee and the group lookups below.
        if (request.NewAccessControlEntries.GetNotNull(out var newAccessControlEntries))
        {
            if (newAccessControlEntries.Any(f => f is null || (f.EmployeeId is null && f.GroupId is null)))
            {
                return new ProblemDetails
                {
                    Detail = "One or more of the access control entries are invalid",
                    Status = StatusCodes.Status400BadRequest
                };
            }

            List<string> employeeIds = newAccessControlEntries.Where(f => f.EmployeeId is not null)
                .Select(f => f.EmployeeId!).ToList();
            // Counts the stored employees whose Id is in the list and compares that count with the
            // list length. A repeated id counts once in the query but twice in the list. For
            // example, [a, b, a] gives 2 against 3 and is rejected.
            int employeeCount = await session.Query<Api.Employees.Entities.Employee>()
                .Where(x => employeeIds.Contains(x.Id)).CountAsync();
            if (employeeCount != employeeIds.Count)
            {
                return new ProblemDetails
                {
                    Detail = "One or more of the employees are invalid",
                    Status = StatusCodes.Status400BadRequest
                };
            }

            List<string> groupIds = newAccessControlEntries.Where(f => f.GroupId is not null).Select(f => f.GroupId!).ToList();
            // Uses the same count comparison for groups, so an unknown group id or a repeated one
            // makes the counts differ.
            int groupCount = await session.Query<Api.EmployeeGroups.Entities.EmployeeGroup>()
                .Where(x => groupIds.Contains(x.Id)).CountAsync();
            if (groupCount != groupIds.Count)
            {
                return new ProblemDetails
                {
                    Detail = "One or more of the groups are invalid",
                    Status = StatusCodes.Status400BadRequest
                };
            }

            // An empty list is accepted, but a non-empty list must contain at least one entry
            // whose permission is not Read. For example, [Read, Read] is rejected.
            if (newAccessControlEntries.Count > 0 &&
                newAccessControlEntries.All(f => f.Permission == AccessControlEntryPermission.Read))
            {
                return new ProblemDetails
                {
                    Detail = "At least one access control entry with ReadWrite permission is required",
                    Status = StatusCodes.Status400BadRequest
                };
            }
        }

        // The icon file must exist in the file service.
        if (request.NewIconFileId.GetNotNull(out var newIconFileId))
        {
            FileRef? file = await fileService.GetFileRef(newIconFileId);
            if (file is null)
            {
                return new ProblemDetails { Status = StatusCodes.Status404NotFound };
            }

            // The file is refused only when its metadata has a Type that differs, ignoring case,
            // from the vault-folder icon type. A file without a Type entry passes this check.
            if (file.Metadata.TryGetValue(FileMetadata.Type, out string? type) &&
                !string.Equals(type, VaultFolderIconFileTypeHandler.TheFileType, StringComparison.OrdinalIgnoreCase))
            {
                return new ProblemDetails { Status = StatusCodes.Status404NotFound, Detail = "File not found." };
            }
        }

        // If HasPersonalUpdates reports true, read access on the folder is enough. Otherwise the
        // caller needs write access.
        RequestedPermission permission = request.HasPersonalUpdates() ? RequestedPermission.Read : RequestedPermission.Write;
        ProblemDetails? folderDenied = await accessControlService.CanAccessVaultFolder(folder, permission);
        if (folderDenied is not null)
        {
            return folderDenied;
        }

        // Tells Wolverine that validation passed, so the Post handler runs next.
        return WolverineContinue.NoProblems;
    }

    /// <summary>
    /// Wolverine loads the folder named by the route id. Required makes a missing folder a 404, and
    /// MaybeSoftDeleted = false treats a soft-deleted folder as missing. The updated folder is
    /// returned as the response body.
    /// </summary>
    [Authorize]
    [RequiresLicense]
    [WolverinePost("/api/vaultfolders/{id}")]
    [ProducesResponseType<ProblemDetails>(404)]
    [ProducesResponseType<ProblemDetails>(403)]
    public static Task<VaultFolder> Post(
        UpdateVaultFolder request,
        [Document(Required = true, MaybeSoftDeleted = false)] VaultFolder folder,
        IDocumentSession session,
        ICurrentUserService currentUserService,
        IPersistedCryptoService persistedCryptoService,
        IActionLogService actionLogService,
        IFileService fileService,
        ILoggerFactory loggerFactory,
        IAccessControlService accessControlService)
        => InternalPost(request, folder, session, currentUserService, persistedCryptoService, actionLogService,
            fileService, loggerFactory, accessControlService);
    
    /// <summary>
    /// Applies the changes to the folder in a fixed order and stores it. The services it receives
    /// may be null, since it checks accessControlService for null and calls actionLogService only
    /// through ?.
    /// </summary>
    internal static async Task<VaultFolder> InternalPost(
        UpdateVaultFolder request,
        VaultFolder folder,
        IDocumentSession session,
        ICurrentUserService currentUserService,
        IPersistedCryptoService persistedCryptoService,
        IActionLogService actionLogService,
        IFileService fileService,
        ILoggerFactory loggerFactory,
        IAccessControlService accessControlService)
    {
        // Without a current user or an access-control service, every change counts as allowed.
        // Otherwise write permission decides, so a read-only caller who passed Load with personal
        // updates gets only those applied.
        bool canWrite = currentUserService.CurrentUser is null || accessControlService is null
                                                               || await accessControlService.CanAccessVaultFolder(folder,
                                                                   RequestedPermission.Write) is null;

        // A NewVault request takes precedence over NewParentFolderId. It applies only when the
        // parent or the vault actually differs. For example, a request with the same vault and
        // another parent only updates ParentFolderId and logs it.
        if (canWrite && request.NewVault.GetNotNull(out UpdateVaultFolderVault? newVault) &&
            (folder.ParentFolderId != newVault.ParentFolderId || folder.VaultId != newVault.VaultId))
        {
            folder.ParentFolderId = newVault.ParentFolderId;
            actionLogService?.VaultFolderParentFolderUpdated(folder);

            // When the vault changes, every descendant folder and item gets the new VaultId and is
            // stored. Without this, children would stay in the old vault while their ancestor
            // moves.
            if (folder.VaultId != newVault.VaultId)
            {
                folder.VaultId = newVault.VaultId;
                IReadOnlyCollection<VaultFolder> childFolders =
                    await session.AdvancedSql.GetAllChildFolders(folder.Id, false, true);
                foreach (VaultFolder childFolder in childFolders)
                {
                    childFolder.VaultId = newVault.VaultId;
                    session.Store(childFolder);
                }

                IReadOnlyCollection<VaultItem> childItems = await session.AdvancedSql.GetAllChildItems(folder.Id, true);
                foreach (VaultItem childItem in childItems)
                {
                    childItem.VaultId = newVault.VaultId;
                    session.Store(childItem);
                }
            }
        }
        else if (canWrite && !request.NewVault.GetNotNull(out _) &&
                 request.NewParentFolderId.Get(out string? newParentFolderId) && folder.ParentFolderId != newParentFolderId)
        {
            // This branch is reached only when NewVault was not sent. Because Get allows null,
            // sending a null parent removes the folder's parent, and the change is logged.
            folder.ParentFolderId = newParentFolderId;
            actionLogService?.VaultFolderParentFolderUpdated(folder);
        }

        if (canWrite && request.NewName.GetNotNull(out string? newName) && folder.Name != newName)
        {
            // The log call comes before the assignment so that it still receives the old name
            // alongside newName.
            actionLogService?.VaultFolderNameUpdated(folder, folder.Name, newName);
            folder.Name = newName;
        }

        // Get allows null here, so sending a null description clears it. The change is logged only
        // when the value differs.
        if (canWrite && request.NewDescription.Get(out string? newDescription) && folder.Description != newDescription)
        {
            folder.Description = newDescription;
            actionLogService?.VaultFolderDescriptionUpdated(folder, folder.Name);
        }

        // The icon id is set whenever the field is sent, including null, which clears it. There is
        // no comparison and no log entry.
        if (canWrite && request.NewIconFileId.Get(out string? newIconFileId))
        {
            folder.IconFileId = newIconFileId;
        }
        
        // ApplyTo returns whether anything changed, and only a real change is logged.
        if (canWrite && request.NewRdpCredential.GetNotNull(out var newRdpCredential))
        {
            if (newRdpCredential.ApplyTo(folder.RdpCredential, persistedCryptoService, loggerFactory, KeyPurpose.VaultFolderPassword))
            {
                actionLogService?.VaultFolderRdpCredentialUpdated(folder);
            }
        }
        
        // Personal credentials skip the canWrite gate. They need only a current user, and ApplyTo
        // works on that user's entry in the collection.
        if (currentUserService.CurrentUser is not null &&
            request.NewPersonalRdpCredential.GetNotNull(out var newPersonalRdpCredential))
        {
            if (newPersonalRdpCredential.ApplyTo(folder.PersonalRdpCredentials, persistedCryptoService, loggerFactory, KeyPurpose.VaultFolderPassword,
                    currentUserService.RequiredCurrentUser))
            {
                actionLogService?.VaultFolderPersonalRdpCredentialUpdated(folder);
            }
        }

        if (canWrite && request.NewSshCredential.GetNotNull(out var newSshCredential))
        {
            // The SSH variant is asynchronous and also receives the file service.
            if (await newSshCredential.ApplyTo(folder.SshCredential, persistedCryptoService, loggerFactory, fileService,
                    KeyPurpose.VaultFolderPassword))
            {
                actionLogService?.VaultFolderSshCredentialUpdated(folder);
            }
        }
        
        if (currentUserService.CurrentUser is not null &&
            request.NewPersonalSshCredential.GetNotNull(out var newPersonalSshCredential))
        {
            // The personal SSH variant is asynchronous like the shared one and updates only the
            // current user's entry.
            if (await newPersonalSshCredential.ApplyTo(folder.PersonalSshCredentials, persistedCryptoService, loggerFactory, fileService, KeyPurpose.VaultFolderPassword,
                    currentUserService.RequiredCurrentUser))
            {
                actionLogService?.VaultFolderPersonalSshCredentialUpdated(folder);
            }
        }


        // The VNC credential follows the same pattern as RDP: it is applied only with write access
        // and logged only when ApplyTo reports a change.
        if (canWrite && request.NewVncCredential.GetNotNull(out var newVncCredential))
        {
            if (newVncCredential.ApplyTo(folder.VncCredential, persistedCryptoService, loggerFactory, KeyPurpose.VaultFolderPassword))
            {
                actionLogService?.VaultFolderVncCredentialUpdated(folder);
            }
        }
        
        // The personal VNC credential needs only a current user, not write access.
        if (currentUserService.CurrentUser is not null &&
            request.NewPersonalVncCredential.GetNotNull(out var newPersonalVncCredential))
        {
            if (newPersonalVncCredential.ApplyTo(folder.PersonalVncCredentials, persistedCryptoService, loggerFactory, KeyPurpose.VaultFolderPassword,
                    currentUserService.RequiredCurrentUser))
            {
                actionLogService?.VaultFolderPersonalVncCredentialUpdated(folder);
            }
        }

        // The website credential is gated on write access and logged only when ApplyTo reports a
        // change.
        if (canWrite && request.NewWebsiteCredential.GetNotNull(out var newWebsiteCredential))
        {
            if (newWebsiteCredential.ApplyTo(folder.WebsiteCredential, persistedCryptoService, loggerFactory, KeyPurpose.VaultFolderPassword))
            {
                actionLogService?.VaultFolderWebsiteCredentialUpdated(folder);
            }
        }
        
        // The personal website credential follows the same current-user rule as the other personal
        // credentials.
        if (currentUserService.CurrentUser is not null &&
            request.NewPersonalWebsiteCredential.GetNotNull(out var newPersonalWebsiteCredential))
        {
            if (newPersonalWebsiteCredential.ApplyTo(folder.PersonalWebsiteCredentials, persistedCryptoService, loggerFactory, KeyPurpose.VaultFolderPassword,
                    currentUserService.RequiredCurrentUser))
            {
                actionLogService?.VaultFolderPersonalWebsiteCredentialUpdated(folder);
            }
        }

        
        if (request.NewRdpGateway.GetNotNull(out var newGateway))
        {
            // The gateway is not gated here. canWrite is passed along so ApplyTo decides which
            // parts it may change, and this path writes no log entry.
            newGateway.ApplyTo(folder.RdpGateway, persistedCryptoService, loggerFactory, KeyPurpose.VaultFolderPassword, currentUserService, canWrite);
        }

        // The list is replaced as a whole, and only when NotEquivalentTo reports a difference. The
        // log call runs before the assignment, while the folder still holds the old entries.
        if (canWrite && request.NewAccessControlEntries.GetNotNull(out List<AccessControlEntry>? acl) &&
            folder.AccessControlEntries.NotEquivalentTo(acl))
        {
            actionLogService?.VaultFolderAccessControlEntriesUpdated(folder);
            folder.AccessControlEntries = acl;
        }

        // The flag is changed only when its value differs, and the change is not logged.
        if (canWrite && request.NewIsGroupable.GetNotNull(out var isDistributable))
        {
            if (folder.IsGroupable != isDistributable)
            {
                folder.IsGroupable = isDistributable;
            }
        }

        // Queues the folder in the Marten session together with any children stored above. Saving
        // happens when the session is committed, which this method does not do.
        session.Store(folder);

        return folder;
    }
}
