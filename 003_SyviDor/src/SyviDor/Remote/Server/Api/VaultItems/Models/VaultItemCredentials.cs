/*
 * Per-type credential shapes for vault items, one subclass per item type. Secrets are carried as
 * plain strings instead of the entities' Password objects. The base class adds an optional Source
 * reference and nullable flags shared by all types.
 */
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Api.VaultItems.Models;

public abstract class VaultItemCredentials
{
    public ObjectRef? Source { get; set; }
    public bool? IsPersonal { get; set; }
    public bool? IsDryRun { get; set; }
    public bool? IsTOTPOnly { get; set; }
}

/// <summary>
/// Flattens the entity's RdpCredential, its RdpGateway settings and the gateway credential into one
/// object, using Gateway-prefixed properties for the gateway parts.
/// </summary>
public class VaultItemRdpCredentials : VaultItemCredentials
{
    public string? Domain { get; set; }
    public string? Username { get; set; }
    public string? Password { get; set; }

    public string? GatewayDomain { get; set; }
    public string? GatewayUsername { get; set; }
    public string? GatewayPassword { get; set; }
    public string? GatewayAccessToken { get; set; }
    public RdpGatewayUsage? GatewayUsage { get; set; }
    public string? GatewayHost { get; set; }
    public RdpGatewayCredentialSource? GatewayCredentialSource { get; set; }
    public bool? GatewayBypassOnLocalNetwork { get; set; }
    public bool? GatewayCredentialSharing { get; set; }
}

public class VaultItemSshCredentials : VaultItemCredentials
{
    /// <summary>
    /// The SSH and file-browser models carry the key as raw bytes with a file name, whereas the
    /// entities reference a stored file by FileId.
    /// </summary>
    public string? PrivateKeyFileName { get; set; }
    public byte[]? PrivateKey { get; set; }
    public string? Username { get; set; }
    public string? Password { get; set; }
    public string? TOTP { get; set; }
}

public class VaultItemVncCredentials : VaultItemCredentials
{
    public string? Password { get; set; }
}

public class VaultItemWebsiteCredentials : VaultItemCredentials
{
    public string? Username { get; set; }
    public string? Password { get; set; }
    public string? TOTP { get; set; }
}

public class VaultItemTeamViewerCredentials : VaultItemCredentials
{
    public string? Password { get; set; }
    public string? WindowsUsername { get; set; }
    public string? WindowsPassword { get; set; }
}

public class VaultItemSupremoCredentials : VaultItemCredentials
{
    public string? Password { get; set; }
    /// <summary>
    /// SupremoOtp has no counterpart in SupremoCredential.
    /// </summary>
    public string? SupremoOtp { get; set; }
    public string? WindowsUsername { get; set; }
    public string? WindowsPassword { get; set; }
}

public class VaultItemAdditionalAppCredentials : VaultItemCredentials
{
    public string? Domain { get; set; }
    public string? Username { get; set; }
    public string? Password { get; set; }
    /// <summary>
    /// The file path and Args have no counterpart in AdditionalAppCredential.
    /// </summary>
    public string? AdditionalAppFilePath { get; set; }
    public string? Args { get; set; }
}

public class VaultItemFileBrowserCredentials : VaultItemCredentials
{
    public string? PrivateKeyFileName { get; set; }
    public byte[]? PrivateKey { get; set; }
    public string? Username { get; set; }
    public string? AccountName { get; set; }
    public string? Password { get; set; }
}
