using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Services;

using Microsoft.Extensions.Logging;

using System;

namespace SyviDor.Remote.Server.Api.VaultItems.Endpoints;

/// <summary>
/// Partial update for a Supremo credential. Fields not carried by the request keep their stored
/// values.
/// </summary>
public record UpdateSupremoCredential(
        UpdateValue<UpdatePassword> NewPassword,
        UpdateValue<string> NewWindowsUsername,
        UpdateValue<UpdatePassword> NewWindowsPassword
    )
{

    /// <summary>
    /// Returns true only if at least one stored value was replaced.
    /// </summary>
    public bool ApplyTo(SupremoCredential target,
                        IPersistedCryptoService persistedCryptoService,
                        ILoggerFactory loggerFactory,
                        KeyPurpose keyPurpose)
    {
        var modified = false;
        var passwordComparer = new PasswordComparer(persistedCryptoService, loggerFactory, keyPurpose);
        if (NewPassword.GetNotNull(out var newPassword))
        {
            var password = newPassword.GetPassword(persistedCryptoService, keyPurpose);
            // Comparing through PasswordComparer instead of != keeps an unchanged password from
            // reporting a change. A null from GetPassword leaves the field alone.
            if (password != null && !passwordComparer.Equals(target.Password, password))
            {
                target.Password = password;
                modified = true;
            }
        }
        if (NewWindowsUsername.Get(out var windowsUsername) && target.WindowsUsername != windowsUsername)
        {
            target.WindowsUsername = windowsUsername;
            modified = true;
        }
        if (NewWindowsPassword.GetNotNull(out var newWindowsPassword))
        {
            var password = newWindowsPassword.GetPassword(persistedCryptoService, keyPurpose);
            if (password != null && !passwordComparer.Equals(target.WindowsPassword, password))
            {
                target.WindowsPassword = password;
                modified = true;
            }
        }
        return modified;
    }
}
