using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Services;

using Microsoft.Extensions.Logging;

using System;

namespace SyviDor.Remote.Server.Api.VaultItems.Endpoints;

/// <summary>
/// Partial update for a TeamViewer credential. A field changes only when the request carries it.
/// </summary>
public record UpdateTeamViewerCredential(
        UpdateValue<UpdatePassword> NewPassword,
        UpdateValue<string> NewWindowsUsername,
        UpdateValue<UpdatePassword> NewWindowsPassword
    )
{

    /// <summary>
    /// Returns true only when a stored value actually differs afterwards.
    /// </summary>
    public bool ApplyTo(TeamViewerCredential target,
                        IPersistedCryptoService persistedCryptoService,
                        ILoggerFactory loggerFactory,
                        KeyPurpose keyPurpose)
    {
        var modified = false;
        var passwordComparer = new PasswordComparer(persistedCryptoService, loggerFactory, keyPurpose);
        if (NewPassword.GetNotNull(out var newPassword))
        {
            var password = newPassword.GetPassword(persistedCryptoService, keyPurpose);
            // A null from GetPassword keeps the stored password. PasswordComparer gets the crypto
            // service, so resending the current password is not counted as a change.
            if (password != null && !passwordComparer.Equals(target.Password, password))
            {
                target.Password = password;
                modified = true;
            }
        }
        // Plain string comparison, so resending the same username is not counted as a change.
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
