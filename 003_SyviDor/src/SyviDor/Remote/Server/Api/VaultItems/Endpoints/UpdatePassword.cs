using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.CredentialSources;
using SyviDor.Remote.Server.Api.CredentialSources.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Services;
using Marten;

namespace SyviDor.Remote.Server.Api.VaultItems.Endpoints;

/// <param name="CredentialSourceId">Specified if CredentialSourceCredential should be updated.</param>
/// <param name="CredentialSourceExternalId">Specified if CredentialSourceCredential should be updated.</param>
/// <param name="PlainTextPassword">Specified if it is a PlainTextPassword.</param>
public record UpdatePassword(
  UpdateValue<string> PlainTextPassword,
  UpdateValue<string> CredentialSourceId,
  UpdateValue<string> CredentialSourceExternalId
)
{
  /// <summary>
  /// Set by ValidateCredentialSource and read by GetPassword, so the two must be called in that
  /// order on the same instance.
  /// </summary>
  private bool _wasValidated;
  private bool _userCannotAccessCurrentCredentialSource;
  private CredentialSourceCredential? _credentialSourceCredential;
  private string? _details;

  public async Task<ProblemDetails?> ValidateCredentialSource(IDocumentSession session, IEnumerable<ICredentialLoader> credentialLoaders, Password? currentPassword)
  {
    _wasValidated = true;
    // Unless both ids are given and non-null there is nothing to check, and a null result means no
    // problem was found.
    if (
      !CredentialSourceId.GetNotNull(out string credentialSourceId) ||
      !CredentialSourceExternalId.GetNotNull(out string credentialSourceExternalId)
    )
      return null;

    CredentialSource? credentialSource =
      await session.LoadAsync<CredentialSource>(credentialSourceId);
    if (credentialSource is null)
    {
      return new()
      {
        Detail = $"No credential source found with id '{credentialSourceId}'.",
        Status = StatusCodes.Status404NotFound,
      };
    }

    //can't get external credential source is down ...
    ICredentialLoader loader = credentialLoaders.Single(f => f.CanHandle(credentialSource));
    // If loading fails for the credential the entry already uses, the error is swallowed; any
    // other failure propagates to the caller.
    try
    {
      CredentialSourceCredential? credential = await loader.GetCredential(credentialSource, credentialSourceExternalId, session);
      if (credential is null)
      {
        return new()
        {
          Detail = $"No credential found with external id '{credentialSourceExternalId}' in credential source '{credentialSourceId}'.",
          Status = StatusCodes.Status404NotFound,
        };
      }
      _credentialSourceCredential = credential;
      _details = await loader.GetDetails(credentialSource, credentialSourceExternalId, session);
    }
    catch when (currentPassword is CredentialSourcePassword currentCredentialSourcePassword &&
      currentCredentialSourcePassword.CredentialSourceId == credentialSourceId &&
      currentCredentialSourcePassword.CredentialSourceExternalId == credentialSourceExternalId
    )
    {
      //can't validate, but its the same as before
      _userCannotAccessCurrentCredentialSource = true;
    }

    return null;
  }


  public Password? GetPassword(IPersistedCryptoService persistedCryptoService, KeyPurpose keyPurpose)
  {
    if (!_wasValidated)
      throw new InvalidOperationException($"You need to {nameof(ValidateCredentialSource)} first.");

    // The credential could not be re-read but is unchanged, so no new password is produced.
    if (_userCannotAccessCurrentCredentialSource)
      return null;

    if (PlainTextPassword.Get(out string? password))
    {
      //not user friendly to restore back to default, but it works
      password = password is not ("" or null) ? password : null;

      return new PlainTextPassword()
      {
        EncryptedPassword = persistedCryptoService.Encrypt(password, keyPurpose),
      };
    }

    // _credentialSourceCredential is set only when both ids were non-null and the credential was
    // found.
    if (
      CredentialSourceId.Get(out string? credentialSourceId) &&
      CredentialSourceExternalId.Get(out string? credentialSourceExternalId) &&
      _credentialSourceCredential is not null
    )
    {
      // Stores the external id and name as the loader reported them, not as the request sent them.
      return new CredentialSourcePassword()
      {
        CredentialSourceId = credentialSourceId,
        CredentialSourceExternalId = _credentialSourceCredential.ExternalId,
        CredentialSourceExternalName = _credentialSourceCredential.Name,
        CredentialSourceDetails = _details,
      };
    }

    return null;
  }
}
