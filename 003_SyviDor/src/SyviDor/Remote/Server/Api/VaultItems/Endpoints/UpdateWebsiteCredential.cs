using Marten;
using Wolverine.Http;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Api.VaultFolders;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.Auth;
using Microsoft.Extensions.Logging;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Api.VaultItems.Endpoints;

public record UpdateFile(string FileName, byte[] FileData);

public record UpdateWebsiteCredential(UpdateValue<string> NewUsername, UpdateValue<UpdatePassword> NewPassword, UpdateValue<UpdateTotp> NewTotp) {
    public bool ApplyTo(List<EmployeeWebsiteCredential> target, IPersistedCryptoService persistedCryptoService, ILoggerFactory loggerFactory, KeyPurpose keyPurpose, CurrentUser currentUser) {
        // SingleOrDefault throws if two entries share this employee id, so the list must hold at
        // most one per employee.
        EmployeeWebsiteCredential? employeeCredential = target.SingleOrDefault(f => f.EmployeeId == currentUser.Id);
        if (employeeCredential == null) {
            employeeCredential = new EmployeeWebsiteCredential { EmployeeId = currentUser.Id };
            // A missing entry is created and added, but adding it alone doesn't report a change.
            target.Add(employeeCredential);
        }
        return ApplyTo(employeeCredential.Credential, persistedCryptoService, loggerFactory, keyPurpose);
    }

    public bool ApplyTo(WebsiteCredential target, IPersistedCryptoService persistedCryptoService, ILoggerFactory loggerFactory, KeyPurpose keyPurpose) {
        var wasUpdated = false;

        // Username uses Get, so an explicit null can overwrite it; password and TOTP use
        // GetNotNull and skip null.
        if (NewUsername.Get(out var newUsername)) {
            if (target.Username != newUsername) {
                target.Username = newUsername;
                wasUpdated = true;
            }
        }

        var passwordComparer = new PasswordComparer(persistedCryptoService, loggerFactory, keyPurpose);
        if(NewPassword.GetNotNull(out var newPassword)) {
            var password = newPassword.GetPassword(persistedCryptoService, keyPurpose);
            // A null result from GetPassword leaves the stored password unchanged.
            if (password != null) {
                // Compared through PasswordComparer with the crypto service and key purpose, so an
                // equal password isn't counted as a change.
                if (!passwordComparer.Equals(target.Password, password)) {
                    target.Password = password;
                    wasUpdated = true;
                }
            }
        }

        if (NewTotp.GetNotNull(out var newTotp)) {
            if (newTotp.ApplyTo(() => target.Totp, f => target.Totp = f, persistedCryptoService, keyPurpose)) {
                wasUpdated = true;
            }
        }

        return wasUpdated;
    }
};
