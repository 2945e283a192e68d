/*
 * Updates an existing import from a partial request, where only the fields the request carries are
 * changed. Wolverine calls Validate before Post: Validate checks that any newly referenced vault,
 * credential source or employee exists, and that a new vault is writable, and returns the first
 * problem it finds. Post then applies the common fields and the fields for the import's concrete
 * subtype. It encrypts secrets, saves an uploaded certificate through the file service, and stores
 * the modified document in the session.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.CredentialSources.Entities;
using SyviDor.Remote.Shared.Extensions;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Api.Imports.Entities;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.Imports.Endpoints;

public static class UpdateImportEndpoint
{
    /// <summary>
    /// Only ids the request actually sets are checked, so a request that leaves references
    /// untouched passes without loading anything.
    /// </summary>
    public static async Task<ProblemDetails?> Validate(UpdateImport request, Import import, IDocumentSession session, IAccessControlService accessControlService)
    {
        // Both subtypes carry a VaultId, so the vault check is shared; other import kinds skip it.
        if (import is ImportRiverbird || import is ImportPleasantPasswordServer)
        {
            if (request.NewVaultId.GetNotNull(out var newVaultId))
            {
                var vault = await session.LoadAsync<Vault>(newVaultId);
                // A vault flagged Deleted is reported the same way as one that does not exist,
                // with a 404.
                if (vault is null || vault.Deleted)
                {
                    return new ProblemDetails
                    {
                        Detail = $"No vault found with id '{newVaultId}'.",
                        Status = StatusCodes.Status404NotFound
                    };
                }

                // Write permission on the target vault is required, and any problem returned by
                // the access control service is passed back unchanged.
                if (await accessControlService.CanAccessVault(vault, RequestedPermission.Write) is
                    { } vaultProblemDetails)
                {
                    return vaultProblemDetails;
                }
            }
        }

        if (import is ImportPleasantPasswordServer)
        {
            if (request.NewCredentialSourceId.GetNotNull(out var newCredentialSourceId))
            {
                var credentialSource =
                    await session.LoadAsync<CredentialSourcePleasantPasswordServer>(newCredentialSourceId);

                if (credentialSource is null)
                {
                    return new ProblemDetails
                    {
                        Detail = $"No credential source found with id '{newCredentialSourceId}'.",
                        Status = StatusCodes.Status404NotFound
                    };
                }
            }

            // As with vaults, an employee marked Deleted counts as not found.
            if (request.NewEmployeeId.GetNotNull(out var newEmployeeId))
            {
                var employee = await session.LoadAsync<Employee>(newEmployeeId);

                if (employee is null || employee.Deleted)
                {
                    return new ProblemDetails
                    {
                        Detail = $"No employee found with id '{newEmployeeId}'.",
                        Status = StatusCodes.Status404NotFound
                    };
                }
            }
        }

        // Returning no problem lets Wolverine go on to the Post handler.
        return WolverineContinue.NoProblems;
    }

    [Authorize(Policy = "Imports")]
    [WolverinePost("/api/imports/{id}")]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status403Forbidden)]
    public static async Task<Import> Post(UpdateImport request, [Document(Required = true)] Import import,
        IDocumentSession session, IPersistedCryptoService persistedCryptoService, IFileService fileService)
    {
        // Name and Paused apply to every import kind, while the subtype fields below apply only to
        // the matching branch.
        if (request.NewName.GetNotNull(out var newName))
        {
            import.Name = newName;
        }

        if (request.NewPaused.GetNotNull(out var newPaused))
        {
            import.Paused = newPaused.Value;
        }

        // The branches are exclusive, so request fields meant for a different import kind are
        // silently ignored.
        if (import is ImportRiverbird importRiverbird)
        {
            if (request.NewUrl.Get(out var newUrl))
            {
                importRiverbird.Url = newUrl;
            }

            if (request.NewUsername.Get(out var newUsername))
            {
                importRiverbird.Username = newUsername;
            }

            // Only the encrypted form of the new password is kept on the entity.
            if (request.NewPassword.Get(out var newPassword))
            {
                importRiverbird.EncryptedPassword =
                    persistedCryptoService.Encrypt(newPassword, KeyPurpose.ImportPassword);
            }

            // Subtype fields are read with Get rather than GetNotNull, and the vault id was
            // already checked in Validate.
            if (request.NewVaultId.Get(out var newVaultId))
            {
                importRiverbird.VaultId = newVaultId;
            }

            if (request.NewSupremoEnabled.GetNotNull(out var newSupremoEnabled))
            {
                importRiverbird.SupremoEnabled = newSupremoEnabled.Value;
            }

            if (request.NewTeamViewerEnabled.GetNotNull(out var newTeamViewerEnabled))
            {
                importRiverbird.TeamViewerEnabled = newTeamViewerEnabled.Value;
            }
        }
        else if (import is ImportPleasantPasswordServer importPleasantPassword)
        {
            if (request.NewVaultId.Get(out var newVaultId))
            {
                importPleasantPassword.VaultId = newVaultId;
            }

            if (request.NewCredentialSourceId.Get(out var newCredentialSourceId))
            {
                importPleasantPassword.CredentialSourceId = newCredentialSourceId;
            }

            if (request.NewEmployeeId.Get(out var newEmployeeId))
            {
                importPleasantPassword.EmployeeId = newEmployeeId;
            }
        }
        else if (import is ImportMicrosoft365 importMicrosoft365)
        {
            if (request.NewTenantId.Get(out var newTenantId))
            {
                importMicrosoft365.TenantId = newTenantId;
            }

            if (request.NewClientId.Get(out var newClientId))
            {
                importMicrosoft365.ClientId = newClientId;
            }

            // The client secret is encrypted under the same ImportPassword key purpose as the
            // Riverbird password.
            if (request.NewClientSecret.Get(out var newClientSecret))
            {
                importMicrosoft365.EncryptedClientSecret =
                    persistedCryptoService.Encrypt(newClientSecret, KeyPurpose.ImportPassword);
            }

            if (request.NewCertificateFile.GetNotNull(out var newCertificateFile))
            {
                // The file is saved before the entity is touched, and then both its id and the
                // uploaded file name are recorded on the import.
                var fileRef = await fileService.SaveFile(newCertificateFile.FileName, newCertificateFile.FileData);
                importMicrosoft365.CertificateFileId = fileRef.Id;
                importMicrosoft365.CertificateFileName = newCertificateFile.FileName;
            }

            if (request.NewImportUsers.GetNotNull(out var newImportUsers))
            {
                importMicrosoft365.ImportUsers = newImportUsers.Value;
            }

            if (request.NewImportGroups.GetNotNull(out var newImportGroups))
            {
                importMicrosoft365.ImportGroups = newImportGroups.Value;
            }
        }

        // Store queues the whole modified document in the session, including changes made in any
        // branch above.
        session.Store(import);

        return import;
    }
}
