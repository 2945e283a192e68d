using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Services;

using Microsoft.Extensions.Logging;

using System;
using System.Collections.Generic;
using System.Linq;

namespace SyviDor.Remote.Server.Api.VaultItems.Endpoints;

public record UpdateAdditionalAppCredential(
        UpdateValue<string> NewDomain,
        UpdateValue<string> NewUsername,
        UpdateValue<UpdatePassword> NewPassword
    )
{
    public bool ApplyTo(
        List<EmployeeAdditionalAppCredential> target,
        IPersistedCryptoService persistedCryptoService,
        ILoggerFactory loggerFactory,
        KeyPurpose keyPurpose,
        CurrentUser currentUser
    )
    {
        // SingleOrDefault throws if the list holds two entries for one employee, so there must be
        // at most one per employee.
        var employeeCredential = target.SingleOrDefault(f => f.EmployeeId == currentUser.Id);
        if (employeeCredential == null)
        {
            // The new entry is added before any field is applied, so the list gains it even when
            // false is returned.
            employeeCredential = new EmployeeAdditionalAppCredential
            {
                EmployeeId = currentUser.Id,
            };
            target.Add(employeeCredential);
        }
        // Only the current user's credential is touched. Other employees' entries stay as they
        // are.
        return this.ApplyTo(employeeCredential.Credential, persistedCryptoService, loggerFactory, keyPurpose);
    }

    /// <summary>
    /// Domain and username are compared as plain strings. The password goes through
    /// PasswordComparer, so only real differences set modified.
    /// </summary>
    public bool ApplyTo(AdditionalAppCredential target,
                        IPersistedCryptoService persistedCryptoService,
                        ILoggerFactory loggerFactory,
                        KeyPurpose keyPurpose)
    {
        var modified = false;
        if (NewDomain.Get(out var domain) && target.Domain != domain)
        {
            target.Domain = domain;
            modified = true;
        }
        if (NewUsername.Get(out var username) && target.Username != username)
        {
            target.Username = username;
            modified = true;
        }
        var passwordComparer = new PasswordComparer(persistedCryptoService, loggerFactory, keyPurpose);
        if (NewPassword.GetNotNull(out var newPassword))
        {
            var password = newPassword.GetPassword(persistedCryptoService, keyPurpose);
            // A null password result means nothing is stored, and an equal password is not a
            // change.
            if (password != null && !passwordComparer.Equals(target.Password, password))
            {
                target.Password = password;
                modified = true;
            }
        }
        return modified;
    }
}
