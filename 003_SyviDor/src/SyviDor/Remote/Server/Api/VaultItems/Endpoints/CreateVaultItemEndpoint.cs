/*
 * Handles creating a vault item over HTTP. Wolverine runs Load first; returning
 * WolverineContinue.NoProblems lets Post run, while any other ProblemDetails ends the request with
 * that response. Load checks, in order, the vault, the folder, the folder's vault, the additional
 * app for that type, write access and the license limit, so a missing vault reports 404 before
 * permissions are looked at. Post passes through to InternalPost. InternalPost builds the
 * type-specific item with CreateVaultItem, copies the shared fields, queues it in the Marten
 * session and records an action log entry.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Shared.Extensions;
using Wolverine.Http;
using IResult = Microsoft.AspNetCore.Http.IResult;

namespace SyviDor.Remote.Server.Api.VaultItems.Endpoints;

public static class CreateVaultItemEndpoint
{
    /// <summary>
    /// Only reads from the session and never stores anything, so a rejected request leaves no
    /// pending changes behind.
    /// </summary>
    public static async Task<ProblemDetails?> Load(CreateVaultItem request, IDocumentSession session, IAccessControlService accessControlService, ILicenseService licenseService)
    {
        var vault = await session.LoadAsync<Vault>(request.VaultId);
        // A soft-deleted vault is treated the same as an absent one and yields 404.
        if (vault == null || vault.Deleted)
        {
            return new ProblemDetails
            {
                Detail = Texts.CreateVaultItemEndpoint_Load_NoVaultFound.Format(request.VaultId),
                Status = StatusCodes.Status404NotFound
            };
        }

        var vaultFolder = await session.LoadAsync<VaultFolder>(request.VaultFolderId);
        if (vaultFolder == null || vaultFolder.Deleted)
        {
            return new ProblemDetails
            {
                Detail = Texts.CreateVaultItemEndpoint_Load_NoVaultFolderFound.Format(request.VaultFolderId),
                Status = StatusCodes.Status404NotFound
            };
        }

        // Both ids exist on their own, but a folder from another vault is rejected with 400. This
        // keeps item.VaultId and item.VaultFolderId, which are copied straight from the request
        // later, consistent with each other.
        if (vault.Id != vaultFolder.VaultId)
        {
            return new ProblemDetails
            {
                Detail = Texts.CreateVaultItemEndpoint_Load_VaultFolderNotInVault.Format(vaultFolder.Id, vault.Id),
                Status = StatusCodes.Status400BadRequest
            };
        }

        // Only additional-app items refer to another document. For every other type,
        // AdditionalAppId is not checked at all.
        if (request.Type == VaultItemType.AdditionalApp)
        {
            if (string.IsNullOrWhiteSpace(request.AdditionalAppId))
            {
                return new ProblemDetails
                {
                    Detail = Texts.CreateVaultItemEndpoint_Load_AdditionalAppIdRequired,
                    Status = StatusCodes.Status400BadRequest
                };
            }

            var additionalApp = await session.LoadAsync<Api.AdditionalApps.Entities.AdditionalApp>(request.AdditionalAppId);
            if (additionalApp == null || additionalApp.Deleted)
            {
                return new ProblemDetails
                {
                    Detail = Texts.CreateVaultItemEndpoint_Load_NoAdditionalAppFound.Format(request.AdditionalAppId),
                    Status = StatusCodes.Status404NotFound
                };
            }
        }

        // Checked against the folder rather than the vault, so write rights on the target folder
        // are what count.
        var accessValidation = await accessControlService.CanAccessVaultFolder(vaultFolder, RequestedPermission.Write);
        if (accessValidation != null)
        {
            return accessValidation;
        }

        var license = licenseService.GetCurrentLicense();
        // A license without a limit skips the count query entirely.
        if (license.VaultItemLimit is { } vaultItemLimit)
        {
            // Counts VaultItem documents across the whole store, not just this vault, so the limit
            // is global. For example, with a limit of 10, a count of 9 passes and the new item
            // becomes the tenth, while a count of 10 returns 402.
            var vaultItemCount = await session.Query<VaultItem>().CountAsync();
            if (vaultItemCount >= vaultItemLimit)
            {
                return new ProblemDetails
                {
                    Detail = Texts.CreateVaultItemEndpoint_Post_VaultItemLimitReached.Format(vaultItemLimit),
                    Status = StatusCodes.Status402PaymentRequired
                };
            }
        }

        return WolverineContinue.NoProblems;
    }

    /// <summary>
    ///     Creates a new vault item.
    /// </summary>
    /// <remarks>
    ///     Requires that the user must have at least 'Write' access in order to create a new vault item.
    /// </remarks>
    /// <param name="request">The parameters for creating a new vault item</param>
    /// <param name="session">Database session</param>
    /// <param name="persistedCryptoService">The service that handles cryptography stuff to get encrypted passwords</param>
    /// <param name="actionLogService">Logger service for persisting an action log for the newly created vault item</param>
    /// <returns>The newly created vault item.</returns>
    [Authorize]
    [RequiresLicense]
    [WolverinePost("/api/vaultitems")]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status404NotFound)]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status403Forbidden)]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status402PaymentRequired)]
    public static CreationResponse<VaultItem> Post(CreateVaultItem request, IDocumentSession session, IPersistedCryptoService persistedCryptoService, IActionLogService actionLogService)
    {
        return InternalPost(request, session, persistedCryptoService, actionLogService);
    }

    /// <summary>
    /// Carries out the creation with no validation of its own. When reached through Post, Load has
    /// already done every check.
    /// </summary>
    internal static CreationResponse<VaultItem> InternalPost(CreateVaultItem request, IDocumentSession session, IPersistedCryptoService persistedCryptoService, IActionLogService actionLogService)
    {
        // Builds the subclass that matches request.Type, with its credential password already
        // encrypted. Only the fields common to every type are set afterwards.
        var item = CreateVaultItem(request, persistedCryptoService);
        item.Name = request.Name;
        item.Description = request.Description;
        item.VaultId = request.VaultId;
        item.VaultFolderId = request.VaultFolderId;

        // Store only queues the document in the session. Nothing in this method saves changes.
        session.Store(item);
        // The null-conditional call skips logging when no action log service is supplied.
        actionLogService?.VaultItemCreated(item);

        // The location uses the same route shape as the GET endpoint for a single vault item, with
        // the item's Id as it is after Store.
        return new CreationResponse<VaultItem>($"/api/vaultitems/{item.Id}", item);
    }

    /// <summary>
    /// Maps request.Type to one concrete VaultItem subclass and copies only the request fields that
    /// type uses. For example, an SSH item takes Host, Username and Password and ignores Domain and
    /// Port. Because the switch expression has no discard arm, a Type value not listed here makes
    /// it throw.
    /// </summary>
    private static VaultItem CreateVaultItem(CreateVaultItem request, IPersistedCryptoService persistedCryptoService)
    {
        // Every Credential block is a nested object initializer without new. It sets properties on
        // the credential object each subclass already exposes rather than replacing that object.
        // Each password is stored only as ciphertext from Encrypt under
        // KeyPurpose.VaultItemPassword.
        return request.Type switch
        {
            VaultItemType.Rdp => new VaultItemRdp
            {
                Host = request.Host,
                Credential =
                {
                    Domain = request.Domain,
                    Username = request.Username,
                    Password = new PlainTextPassword
                    {
                        EncryptedPassword = persistedCryptoService.Encrypt(request.Password, KeyPurpose.VaultItemPassword)
                    }
                },
            },
            VaultItemType.Ssh => new VaultItemSsh
            {
                Host = request.Host,
                Credential =
                {
                    Username = request.Username,
                    Password = new PlainTextPassword
                    {
                        EncryptedPassword = persistedCryptoService.Encrypt(request.Password, KeyPurpose.VaultItemPassword)
                    }
                },
            },
            VaultItemType.Vnc => new VaultItemVnc
            {
                Host = request.Host,
                Port = request.Port,
                Credential =
                {
                    Password = new PlainTextPassword
                    {
                        EncryptedPassword = persistedCryptoService.Encrypt(request.Password, KeyPurpose.VaultItemPassword)
                    }
                }
            },
            VaultItemType.Website => new VaultItemWebsite
            {
                Url = request.Url,
                Credential =
                {
                    Username = request.Username,
                    Password = new PlainTextPassword
                    {
                        EncryptedPassword = persistedCryptoService.Encrypt(request.Password, KeyPurpose.VaultItemPassword)
                    }
                }
            },
            VaultItemType.TeamViewer => new VaultItemTeamViewer
            {
                TeamViewerID = request.TeamViewerID,
                Credential =
                {
                    Password = new PlainTextPassword
                    {
                        EncryptedPassword = persistedCryptoService.Encrypt(request.Password, KeyPurpose.VaultItemPassword)
                    }
                }
            },
            VaultItemType.Supremo => new VaultItemSupremo
            {
                SupremoID = request.SupremoID,
                Credential =
                {
                    Password = new PlainTextPassword
                    {
                        EncryptedPassword = persistedCryptoService.Encrypt(request.Password, KeyPurpose.VaultItemPassword)
                    }
                }
            },
            VaultItemType.AdditionalApp => new VaultItemAdditionalApp
            {
                AdditionalAppId = request.AdditionalAppId ?? string.Empty,
                Host = request.Host,
                Credential =
                {
                    Domain = request.Domain,
                    Username = request.Username,
                    Password = new PlainTextPassword
                    {
                        EncryptedPassword = persistedCryptoService.Encrypt(request.Password, KeyPurpose.VaultItemPassword)
                    }
                },
            },
            VaultItemType.FileBrowser => new VaultItemFileBrowser
            {
                Host = request.Host,
                Port = request.Port,
                Credential =
                {
                    AccountName = request.FileBrowserAccountName,
                    Username = request.Username,
                    Password = new PlainTextPassword
                    {
                        EncryptedPassword = persistedCryptoService.Encrypt(request.Password, KeyPurpose.VaultItemPassword)
                    },
                },
            },
        };
    }
}
