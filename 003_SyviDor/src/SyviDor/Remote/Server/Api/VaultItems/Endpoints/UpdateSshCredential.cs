using Marten;
using Wolverine.Http;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Api.VaultFolders;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.Auth;
using Microsoft.Extensions.Logging;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Api.VaultItems.Endpoints;

public record UpdateSshCredential(UpdateValue<UpdateFile> NewPrivateKey, UpdateValue<string> NewUsername, UpdateValue<UpdatePassword> NewPassword, UpdateValue<UpdateTotp> NewTotp) {
    public async Task<bool> ApplyTo(List<EmployeeSshCredential> target, IPersistedCryptoService persistedCryptoService, ILoggerFactory loggerFactory, IFileService fileService, KeyPurpose keyPurpose, CurrentUser currentUser) {
        // SingleOrDefault throws on duplicate entries for one employee, so keep at most one each.
        // A missing entry is added without counting as a change.
        EmployeeSshCredential? employeeCredential = target.SingleOrDefault(f => f.EmployeeId == currentUser.Id);
        if (employeeCredential == null) {
            employeeCredential = new EmployeeSshCredential { EmployeeId = currentUser.Id };
            target.Add(employeeCredential);
        }
        return await ApplyTo(employeeCredential.Credential, persistedCryptoService, loggerFactory, fileService, keyPurpose);
    }

    public async Task<bool> ApplyTo(SshCredential target, IPersistedCryptoService persistedCryptoService, ILoggerFactory loggerFactory, IFileService fileService, KeyPurpose keyPurpose) {
        var wasUpdated = false;
        if (NewPrivateKey.Get(out var newPrivateKey)) {
            // Skipped when clearing a key that is already absent, so that case reports no change.
            if(newPrivateKey!=null || target.PrivateKey != null) {
                var oldFileId = target.PrivateKey?.FileId;
                if(oldFileId != null) {
                    // The old file is deleted before the new one is saved. If SaveFile throws,
                    // PrivateKey still holds the deleted file id.
                    await fileService.DeleteFile(oldFileId);
                }

                if (newPrivateKey == null) {
                    target.PrivateKey = null;
                } else {
                    // The stored name comes from the save result, which may differ from the
                    // requested FileName.
                    var result = await fileService.SaveFile(newPrivateKey.FileName, newPrivateKey.FileData, null);
                    target.PrivateKey = new SshCredentialPrivateKey {
                        FileName = result.Name,
                        FileId = result.Id
                    };
                }
                // Any replacement counts as a change, even with identical bytes, because file
                // contents are never compared.
                wasUpdated = true;
            }
        }

        // Get can yield null here, so the username can be cleared.
        if (NewUsername.Get(out var newUsername)) {
            if (target.Username != newUsername) {
                target.Username = newUsername;
                wasUpdated = true;
            }
        }

        var passwordComparer = new PasswordComparer(persistedCryptoService, loggerFactory, keyPurpose);
        if(NewPassword.GetNotNull(out var newPassword)) {
            var password = newPassword.GetPassword(persistedCryptoService, keyPurpose);
            if (password != null) {
                if (!passwordComparer.Equals(target.Password, password)) {
                    target.Password = password;
                    wasUpdated = true;
                }
            }
        }

        if (NewTotp.GetNotNull(out var newTotp)) {
            if (newTotp.ApplyTo(()=> target.Totp, f=> target.Totp = f, persistedCryptoService, keyPurpose)) {
                wasUpdated = true;
            }
        }

        return wasUpdated;
    }
};
