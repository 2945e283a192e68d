using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Services;

using Microsoft.Extensions.Logging;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SyviDor.Remote.Server.Api.VaultItems.Endpoints;

public record UpdateFileBrowserCredential(
        UpdateValue<UpdateFile?> NewPrivateKey,
        UpdateValue<string> NewUsername,
        UpdateValue<string> NewAccountName,
        UpdateValue<UpdatePassword> NewPassword
    )
{
    public async Task<bool> ApplyTo(
        List<EmployeeFileBrowserCredential> target,
        IPersistedCryptoService persistedCryptoService,
        ILoggerFactory loggerFactory,
        IFileService fileService,
        KeyPurpose keyPurpose,
        CurrentUser currentUser
    )
    {
        // SingleOrDefault throws on duplicate entries for the current user, so each employee may
        // hold only one.
        var employeeCredential = target.SingleOrDefault(f => f.EmployeeId == currentUser.Id);
        if (employeeCredential == null)
        {
            // The entry is created and added before the update, so it stays in the list even if
            // nothing changes.
            employeeCredential = new EmployeeFileBrowserCredential
            {
                EmployeeId = currentUser.Id,
            };
            target.Add(employeeCredential);
        }
        return await this.ApplyTo(employeeCredential.Credential, persistedCryptoService, loggerFactory, fileService, keyPurpose);
    }

    public async Task<bool> ApplyTo(FileBrowserCredential target,
                        IPersistedCryptoService persistedCryptoService,
                        ILoggerFactory loggerFactory,
                        IFileService fileService,
                        KeyPurpose keyPurpose)
    {
        var modified = false;
        if (NewPrivateKey.Get(out var newPrivateKey))
        {
            // No stored key and none uploaded means nothing to do, and clearing an absent key is
            // not a change.
            if (newPrivateKey != null || target.PrivateKey != null)
            {
                // The existing key file is deleted before either clearing or replacing, so the old
                // file is not left behind.
                if (target.PrivateKey?.FileId is { } privateKeyFileId)
                    await fileService.DeleteFile(privateKeyFileId);
                if (newPrivateKey == null)
                    target.PrivateKey = null;
                else
                {
                    // The stored name is the one the file service returns, not the uploaded name.
                    var newFile = await fileService.SaveFile(newPrivateKey.FileName, newPrivateKey.FileData, null);
                    target.PrivateKey = new FileBrowserCredentialPrivateKey()
                    {
                        FileName = newFile.Name,
                        FileId = newFile.Id,
                    };
                }
                // Any upload counts as a change. Its contents are never compared with the stored
                // file.
                modified = true;
            }
        }
        if (NewUsername.Get(out var username) && target.Username != username)
        {
            target.Username = username;
            modified = true;
        }
        if (NewAccountName.Get(out var accountName) && target.AccountName != accountName)
        {
            target.AccountName = accountName;
            modified = true;
        }
        var passwordComparer = new PasswordComparer(persistedCryptoService, loggerFactory, keyPurpose);
        if (NewPassword.GetNotNull(out var newPassword))
        {
            var password = newPassword.GetPassword(persistedCryptoService, keyPurpose);
            // A null password result leaves the stored one. PasswordComparer decides whether the
            // password really differs.
            if (password != null && !passwordComparer.Equals(target.Password, password))
            {
                target.Password = password;
                modified = true;
            }
        }
        return modified;
    }
}
