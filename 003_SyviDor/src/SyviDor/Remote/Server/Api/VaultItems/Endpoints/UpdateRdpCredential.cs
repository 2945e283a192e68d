using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Api.VaultItems.Endpoints;

/// <summary>
/// Applies a partial update to a connection credential. The body is the same as in
/// UpdateRdpGatewayCredential, so a change to one usually belongs in the other as well.
/// </summary>
public record UpdateRdpCredential(
    UpdateValue<string>   NewDomain,
    UpdateValue<string>   NewUsername,
    UpdateValue<UpdatePassword> NewPassword)
{
    public bool ApplyTo(
        List<EmployeeRdpCredential>         target,
        IPersistedCryptoService             persistedCryptoService,
        ILoggerFactory                      loggerFactory,
        KeyPurpose                          keyPurpose,
        CurrentUser                         currentUser)
    {
        // SingleOrDefault throws if two entries share an EmployeeId, so each employee must have at
        // most one personal entry in the list.
        var existing = target.SingleOrDefault(f => f.EmployeeId == currentUser.Id);
        if(existing == null)
        {
            // The entry is added to the list before any field is compared, so the list can grow
            // even when this call returns false.
            existing = new EmployeeRdpCredential{ EmployeeId = currentUser.Id };
            target.Add(existing);
        }

        return ApplyTo(existing.Credential, persistedCryptoService, loggerFactory, keyPurpose);
    }

    public bool ApplyTo(RdpCredential target,
        IPersistedCryptoService persistedCryptoService,
        ILoggerFactory loggerFactory,
        KeyPurpose keyPurpose)
    {
        var changed = false;
        if(NewDomain.Get(out var newDomain))
        {
            if(target.Domain != newDomain)
            {
                target.Domain = newDomain;
                changed = true;
            }
        }

        if(NewUsername.Get(out var newUsername))
        {
            if(target.Username != newUsername)
            {
                target.Username = newUsername;
                changed = true;
            }
        }

        var comparer = new PasswordComparer(persistedCryptoService,loggerFactory, keyPurpose);
        // Only a password update that passes GetNotNull is applied. A null update leaves the
        // stored password unchanged rather than clearing it.
        if(NewPassword.GetNotNull(out var newPasswordGetter))
        {
            var newPassword = newPasswordGetter.GetPassword(persistedCryptoService, keyPurpose);
            // A null result from GetPassword also keeps the existing password.
            if(newPassword != null)
            {
                // PasswordComparer is built with the crypto service and key purpose, so the stored
                // value and the new one are compared through that service instead of with a plain
                // equality check.
                if(!comparer.Equals(target.Password, newPassword))
                {
                    target.Password = newPassword;
                    changed = true;
                }
            }
        }

        return changed;
    }
}

public record UpdateRdpGatewayCredential(
    UpdateValue<string>   NewDomain,
    UpdateValue<string>   NewUsername,
    UpdateValue<UpdatePassword> NewPassword)
{
    public bool ApplyTo(
        List<EmployeeRdpGatewayCredential>  target,
        IPersistedCryptoService             persistedCryptoService,
        ILoggerFactory                      loggerFactory,
        KeyPurpose                          keyPurpose,
        CurrentUser                         currentUser)
    {
        var existing = target.SingleOrDefault(f => f.EmployeeId == currentUser.Id);
        if(existing == null)
        {
            existing = new EmployeeRdpGatewayCredential{ EmployeeId = currentUser.Id };
            target.Add(existing);
        }

        return ApplyTo(existing.Credential, persistedCryptoService, loggerFactory, keyPurpose);
    }

    public bool ApplyTo(RdpGatewayCredential target,
        IPersistedCryptoService persistedCryptoService,
        ILoggerFactory loggerFactory,
        KeyPurpose keyPurpose)
    {
        var changed = false;
        if(NewDomain.Get(out var newDomain))
        {
            if(target.Domain != newDomain)
            {
                target.Domain = newDomain;
                changed = true;
            }
        }

        if(NewUsername.Get(out var newUsername))
        {
            if(target.Username != newUsername)
            {
                target.Username = newUsername;
                changed = true;
            }
        }

        var comparer = new PasswordComparer(persistedCryptoService,loggerFactory, keyPurpose);
        if(NewPassword.GetNotNull(out var newPasswordGetter))
        {
            var newPassword = newPasswordGetter.GetPassword(persistedCryptoService, keyPurpose);
            if(newPassword != null)
            {
                if(!comparer.Equals(target.Password, newPassword))
                {
                    target.Password = newPassword;
                    changed = true;
                }
            }
        }


        return changed;
    }
}

public record UpdateRdpGateway(
    UpdateValue<RdpGatewayUsage?>  NewUsage,
    UpdateValue<string>   NewHost,
    UpdateValue<RdpGatewayCredentialSource?>  NewCredentialSource,
    UpdateValue<UpdateRdpGatewayCredential> NewCredential,
    UpdateValue<UpdateRdpGatewayCredential> NewPersonalCredential,
    UpdateValue<UpdatePassword> NewAccessToken,
    UpdateValue<bool?>  NewBypassOnLocalNetwork,
    UpdateValue<bool?>  NewCredentialSharing
    )
{
    /// <summary>
    /// Returns true only when at least one value really differs. The target is updated in place.
    /// </summary>
    public bool ApplyTo(
        RdpGateway             target,
        IPersistedCryptoService persistedCryptoService,
        ILoggerFactory          loggerFactory,
        KeyPurpose              keyPurpose,
        ICurrentUserService currentUserService,
        bool                    canWrite = true)
    {
        var changed = false;
        // Shared gateway settings change only with write permission. The caller's personal
        // credential further down is not gated by this flag, so a user who may only read can still
        // set their own.
        if(canWrite)
        {
            if(NewUsage.Get(out var newUsage))
            {
                if(target.Usage != newUsage)
                {
                    target.Usage = newUsage;
                    changed = true;
                }
            }


            if(NewHost.Get(out var newName))
            {
                if(target.Host != newName)
                {
                    target.Host = newName;
                    changed = true;
                }
            }

            if(NewCredentialSource.Get(out var newCredentialSource))
            {
                if(target.CredentialSource != newCredentialSource)
                {
                    target.CredentialSource = newCredentialSource;
                    changed = true;
                }
            }
        }

        // The shared gateway credential needs write permission, like the other shared settings.
        if(canWrite && NewCredential.GetNotNull(out var newCredential))
        {
            if(newCredential.ApplyTo(target.Credential, persistedCryptoService, loggerFactory, keyPurpose))
            {
                changed = true;
            }
        }

        // Without a signed-in user there is no employee to key a personal entry by, so the
        // personal update is skipped. RequiredCurrentUser is reached only after this null check.
        if(currentUserService.CurrentUser != null)
        {
            if(NewPersonalCredential.GetNotNull(out var newPersonalCredential))
            {
                if(newPersonalCredential.ApplyTo(target.PersonalCredentials, persistedCryptoService, loggerFactory, keyPurpose, currentUserService.RequiredCurrentUser))
                {
                    changed = true;
                }
            }
        }

        var comparer = new PasswordComparer(persistedCryptoService,loggerFactory, keyPurpose);
        if(canWrite)
        {
            if(NewAccessToken.GetNotNull(out var newAccessTokenGetter))
            {
                var newAccessToken = newAccessTokenGetter.GetPassword(persistedCryptoService, keyPurpose);
                if(newAccessToken != null)
                {
                    // The access token uses the same comparer and null rules as the passwords.
                    if(!comparer.Equals(target.AccessToken, newAccessToken))
                    {
                        target.AccessToken = newAccessToken;
                        changed = true;
                    }
                }
            }

            if(NewBypassOnLocalNetwork.Get(out var newBypassOnLocalNetwork))
            {
                if(target.BypassOnLocalNetwork != newBypassOnLocalNetwork)
                {
                    target.BypassOnLocalNetwork = newBypassOnLocalNetwork;
                    changed = true;
                }
            }

            if(NewCredentialSharing.Get(out var newCredentialSharing))
            {
                if(target.CredentialSharing != newCredentialSharing)
                {
                    target.CredentialSharing = newCredentialSharing;
                    changed = true;
                }
            }
        }

        return changed;
    }
};
