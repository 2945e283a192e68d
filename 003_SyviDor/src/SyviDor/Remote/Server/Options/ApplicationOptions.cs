using System.Text.Json.Serialization;
using SyviDor.Remote.Shared.Options;

namespace SyviDor.Remote.Server.Options;

public record ApplicationOptions
{
    public const string Section = "Application";

    public required string ApplicationName { get; set; } = string.Empty;
    public required string CompanyName { get; set; } = string.Empty;
    public required string ApplicationVersion { get; set; } = string.Empty;

    public required bool IsBeta { get; set; }
    public string? CommitId { get; set; } = string.Empty;

    /// <summary>
    /// Returns the decrypted master key.
    /// </summary>
    [JsonIgnore]
    public string DecryptedMasterKey
    {
        // The purpose string "ApplicationOptions.MasterKey" is shared by both accessors, so they
        // must keep matching. A null from Decrypt or Encrypt becomes an empty string, so this
        // property never yields null.
        get => OptionsEncrypter.Decrypt(MasterKey, nameof(ApplicationOptions) + "." + nameof(MasterKey)) ??
               string.Empty;
        set => MasterKey = OptionsEncrypter.Encrypt(value, nameof(ApplicationOptions) + "." + nameof(MasterKey)) ??
                           string.Empty;
    }

    /// <summary>
    /// Encrypted master key.
    /// This key should never be set to the NULL value.
    /// This key should be immutable.
    /// </summary>
    public string MasterKey { get; set; } = string.Empty;

    public string ClientUserAgent { get; set; } = string.Empty;
    public string Copyright { get; set; } = string.Empty;
    public string LicenseServerUrl { get; set; } = string.Empty;

    /// <summary>
    /// MasterKey is the only property this returns as saveable.
    /// </summary>
    public static string[] SaveableProperties() => [nameof(MasterKey)];
}
