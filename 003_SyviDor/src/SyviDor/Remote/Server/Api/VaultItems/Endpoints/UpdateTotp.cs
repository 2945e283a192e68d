using System;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Api.VaultItems.Endpoints;

public record UpdateTotp(
  UpdateValue<string> Secret,
  UpdateValue<int?> Digits,
  UpdateValue<int?> Period,
  UpdateValue<TotpAlgorithm?> Algorithm
)
{
  /// <returns>True if the TOTP was modified.</returns>
  public bool ApplyTo(Func<Totp?> getCurrentTotp, Action<Totp?> setTotp, IPersistedCryptoService persistedCryptoService, KeyPurpose keyPurpose)
  {
    bool isModified = false;
    // Values are written onto this instance, then handed back through setTotp.
    Totp? newTotp = getCurrentTotp();

    if (Secret.Get(out string? secret))
    {
      string? trimmedSecret = secret?.Trim();
      if (trimmedSecret != persistedCryptoService.Decrypt(newTotp?.EncryptedSecret, keyPurpose))
      {
        // A secret that is not valid Base32 is ignored and not reported as a change.
        if (String.IsNullOrWhiteSpace(trimmedSecret) || Totp.IsValidBase32(trimmedSecret))
        {
          // A Totp is created only to hold a value, so clearing a field on a missing Totp leaves
          // it null.
          if (!String.IsNullOrWhiteSpace(trimmedSecret) && newTotp is null)
            newTotp = new();
          if (newTotp is not null)
          {
            newTotp.EncryptedSecret = persistedCryptoService.Encrypt(trimmedSecret, keyPurpose);
            isModified = true;
          }
        }
      }
    }

    if (Digits.Get(out int? digits))
    {
      // With no current Totp, a null request compares equal and counts as unchanged.
      if (digits != newTotp?.Digits)
      {
        if (digits.HasValue && newTotp is null)
          newTotp = new();
        if (newTotp is not null)
          newTotp.Digits = digits;
        isModified = true;
      }
    }

    if (Period.Get(out int? period))
    {
      if (period != newTotp?.Period)
      {
        if (period.HasValue && newTotp is null)
          newTotp = new();
        if (newTotp is not null)
          newTotp.Period = period;
        isModified = true;
      }
    }

    if (Algorithm.Get(out TotpAlgorithm? algorithm))
    {
      if (algorithm != newTotp?.Algorithm)
      {
        if (algorithm.HasValue && newTotp is null)
          newTotp = new();
        if (newTotp is not null)
          newTotp.Algorithm = algorithm;
        isModified = true;
      }
    }

    setTotp(newTotp);

    return isModified;
  }
}
