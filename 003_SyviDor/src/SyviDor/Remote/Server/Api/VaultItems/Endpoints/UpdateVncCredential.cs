using Marten;
using Wolverine.Http;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Api.VaultFolders;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.Auth;
using Microsoft.Extensions.Logging;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Api.VaultItems.Endpoints;

/// <summary>
/// Only the password can be updated on a VNC credential.
/// </summary>
public record UpdateVncCredential(UpdateValue<UpdatePassword> NewPassword) {
    public bool ApplyTo(List<EmployeeVncCredential> target, IPersistedCryptoService persistedCryptoService, ILoggerFactory loggerFactory, KeyPurpose keyPurpose, CurrentUser currentUser) {
        // SingleOrDefault throws if the employee has several entries. A new entry is added without
        // being reported as a change.
        EmployeeVncCredential? employeeCredential = target.SingleOrDefault(f => f.EmployeeId == currentUser.Id);
        if (employeeCredential == null) {
            employeeCredential = new EmployeeVncCredential { EmployeeId = currentUser.Id };
            target.Add(employeeCredential);
        }
        return ApplyTo(employeeCredential.Credential, persistedCryptoService, loggerFactory, keyPurpose);
    }

    public bool ApplyTo(VncCredential target, IPersistedCryptoService persistedCryptoService, ILoggerFactory loggerFactory, KeyPurpose keyPurpose) {
        var wasUpdated = false;

        var passwordComparer = new PasswordComparer(persistedCryptoService, loggerFactory, keyPurpose);
        // GetNotNull skips a null value, so the password can't be cleared through this update.
        if(NewPassword.GetNotNull(out var newPassword)) {
            var password = newPassword.GetPassword(persistedCryptoService, keyPurpose);
            // A null result from GetPassword leaves the stored password as it is.
            if (password != null) {
                if (!passwordComparer.Equals(target.Password, password)) {
                    target.Password = password;
                    wasUpdated = true;
                }
            }
        }

        return wasUpdated;
    }
};
