using System.Text.Json.Serialization;
using SyviDor.Remote.Shared.Options;

namespace SyviDor.Remote.Server.Options;

public record SyviDorKestrelOptions
{
    public int Port { get; set; }
    public bool UseHttps { get; set; }
    public string CertificatePath { get; set; } = string.Empty;

    [JsonIgnore]
    public string? DecryptedCertificatePassword
    {
        get => OptionsEncrypter.Decrypt(CertificatePassword, nameof(SyviDorKestrelOptions) + "." + nameof(CertificatePassword));
        set => CertificatePassword = OptionsEncrypter.Encrypt(value, nameof(SyviDorKestrelOptions) + "." + nameof(CertificatePassword));
    }

    /// <summary>
    /// Encrypted password of the certificate file.
    /// </summary>
    public string? CertificatePassword { get; set; }
}
