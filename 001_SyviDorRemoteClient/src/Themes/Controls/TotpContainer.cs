/*
 * Editable TOTP settings that a form binds and later turns into a server update. When loaded from
 * a server record that has a secret, Secret holds a localized placeholder, and ToTotpUpdateValue
 * leaves the stored secret alone while the placeholder remains. Assigning an otpauth URL to Secret
 * spreads its secret, algorithm, digits and period over the fields.
 */
using System.Text.RegularExpressions;
using System.Web;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;

namespace SyviDor.Remote.Client.Themes.Controls;

public class TotpContainer : ViewModelBase
{
    private static string TotpPlaceholder => Texts.TotpContainer_Placeholder;

    private TotpContainer()
    {
        // HasTotp is computed from Secret, so this hook raises its change notice whenever Secret
        // changes.
        this.OnChanged(nameof(Secret), () => { RaisePropertyChanged(nameof(HasTotp)); });
    }

    /// <summary>
    /// SHA1, 6 digits and 30 seconds match the defaults that ParseTotpUrl falls back to.
    /// </summary>
    public static TotpContainer CreateEmpty()
    {
        return new TotpContainer
        {
            Algorithm = TotpAlgorithm.Sha1,
            Digits = 6,
            Period = 30,
            WasLoadedWithExistingTotp = false
        };
    }

    /// <summary>
    /// Algorithm, digits and period are always sent. The secret is omitted only when a loaded
    /// secret still shows the placeholder; a new secret, or any value in a container from
    /// CreateEmpty (even null), is sent.
    /// </summary>
    public UpdateTotpUpdateValue ToTotpUpdateValue()
    {
        return new UpdateTotpUpdateValue
        {
            HasValue = true,
            Value = new UpdateTotp
            {
                Secret = (Secret != TotpPlaceholder || !WasLoadedWithExistingTotp)
                             ? new StringUpdateValue
                             {
                                 HasValue = true,
                                 Value = Secret
                             }
                             : new StringUpdateValue
                             {
                                 HasValue = false,
                             },
                Algorithm = new TotpAlgorithmNullableUpdateValue
                {
                    HasValue = true,
                    Value = Algorithm,
                },
                Digits = new Int32NullableUpdateValue
                {
                    HasValue = true,
                    Value = Digits,
                },
                Period = new Int32NullableUpdateValue
                {
                    HasValue = true,
                    Value = Period,
                },
            },
        };
    }

    /// <summary>
    /// Null gives CreateEmpty's defaults. HasSecret true shows the placeholder, while false or null
    /// leaves Secret null.
    /// </summary>
    public static TotpContainer From(Totp? totp)
    {
        if (totp == null)
            return CreateEmpty();

        return new TotpContainer
        {
            Secret = totp.HasSecret == true ? TotpPlaceholder : null,
            WasLoadedWithExistingTotp = totp.HasSecret ?? false,
            Algorithm = totp.Algorithm,
            Digits = totp.Digits,
            Period = totp.Period
        };
    }

    /// <summary>
    /// Whitespace-only text counts as no TOTP, while the placeholder counts as one.
    /// </summary>
    public bool HasTotp => !string.IsNullOrWhiteSpace(Secret);

    public string? Secret
    {
        get => GetValue<string?>();
        set
        {
            if (SetValue(value))
            {
                if (ParseTotpUrl(Secret, out var parsedSecret, out var algorithm, out var digits, out var period))
                {
                    SetValue(parsedSecret);
                    Algorithm = algorithm;
                    Digits = digits;
                    Period = period;
                }
            }
        }
    }

    public TotpAlgorithm? Algorithm
    {
        get => GetValue<TotpAlgorithm?>();
        set => SetValue(value);
    }

    public int? Digits
    {
        get => GetValue<int?>();
        set => SetValue(value);
    }

    public int? Period
    {
        get => GetValue<int?>();
        set => SetValue(value);
    }

    public bool WasLoadedWithExistingTotp
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    private bool ParseTotpUrl(string? url, out string? secret,
                              out TotpAlgorithm algorithm, out int digits, out int period)
    {
        secret = null;
        algorithm = TotpAlgorithm.Sha1;
        digits = 6;
        period = 30;

        if (string.IsNullOrWhiteSpace(url))
            return false;

        // Accepts only totp links, matched case-insensitively, and captures everything after the
        // first question mark; a link with no query fails.
        var match = Regex.Match(url, @"^otpauth://totp/[^?]*\?(.+)$", RegexOptions.IgnoreCase);
        if (!match.Success)
            return false;

        var queryString = match.Groups[1].Value;
        // Values come back URL-decoded. A key given twice comes back joined by a comma, which
        // later fails integer parsing and keeps the default.
        var queryParams = HttpUtility.ParseQueryString(queryString);

        secret = queryParams["secret"];
        if (string.IsNullOrWhiteSpace(secret))
            return false;

        // Parse algorithm
        var algorithmStr = queryParams["algorithm"];
        if (algorithmStr is not null)
        {
            // Invariant upper-casing lets sha256 match; unknown names fall back to SHA1.
            algorithm = algorithmStr.ToUpper(System.Globalization.CultureInfo.InvariantCulture) switch
            {
                "SHA1" => TotpAlgorithm.Sha1,
                "SHA256" => TotpAlgorithm.Sha256,
                "SHA512" => TotpAlgorithm.Sha512,
                _ => TotpAlgorithm.Sha1
            };
        }

        // Parse digits
        var digitsStr = queryParams["digits"];
        // Text that does not parse as an integer leaves the default of 6; the same holds for
        // period, with its default of 30.
        if (digitsStr != null && int.TryParse( digitsStr, out var parsedDigits ))
        {
            digits = parsedDigits;
        }

        // Parse period
        var periodStr = queryParams["period"];
        if (periodStr != null && int.TryParse( periodStr, out var parsedPeriod ))
        {
            period = parsedPeriod;
        }

        return true;
    }
}
