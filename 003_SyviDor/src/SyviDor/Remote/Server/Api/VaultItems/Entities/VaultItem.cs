/*
 * Persisted model of vault items. An abstract VaultItem base holds the shared placement, naming,
 * access-control, soft-delete and import fields. Each subclass adds settings for one connection
 * kind, plus a shared Credential and a list of per-employee PersonalCredentials. Secrets are
 * Password objects: either a PlainTextPassword that holds ciphertext, or a
 * CredentialSourcePassword that points at an external credential source. PasswordComparer decrypts
 * ciphertext before comparing, so two encryptions of the same secret count as equal.
 * GetVaultItemType maps each concrete item to its VaultItemType.
 */
using JasperFx.Metadata;
using SyviDor.Remote.Server.Api.Imports;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Database;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Api.VaultItems.Entities;

/// <summary>
/// Base of the two secret forms below. PasswordComparer treats any other subclass as unequal to
/// everything except the same reference, and hashes it to 0.
/// </summary>
public abstract class Password;

public class PlainTextPassword : Password
{
    /// <summary>
    /// True whenever ciphertext is present, even an empty string. It does not decrypt or inspect
    /// the value.
    /// </summary>
    public bool HasPassword => EncryptedPassword is not null;
    public string? EncryptedPassword { get; set; }
}

public class CredentialSourcePassword : Password
{
    /// <summary>
    /// Only CredentialSourceId and CredentialSourceExternalId take part in PasswordComparer. The
    /// name and details fields are ignored when comparing and hashing.
    /// </summary>
    public string? CredentialSourceId { get; set; }
    public string? CredentialSourceExternalId { get; set; }
    public string? CredentialSourceExternalName { get; set; }
    public string? CredentialSourceDetails { get; set; }
}

/// <summary>
/// Equality over Password for any API that takes an IEqualityComparer. Plain passwords are compared
/// by their decrypted text, so the crypto service and key purpose passed in must be the ones used
/// to encrypt the stored values.
/// </summary>
public class PasswordComparer : IEqualityComparer<Password>
{
    private IPersistedCryptoService _persistedCryptoService;
    private ILoggerFactory _loggerFactory;
    private KeyPurpose _purpose;

    public PasswordComparer(IPersistedCryptoService persistedCryptoService, ILoggerFactory loggerFactory, KeyPurpose purpose)
    {
        _persistedCryptoService = persistedCryptoService;
        _loggerFactory = loggerFactory;
        _purpose = purpose;
    }

    /// <summary>
    /// Two nulls count as equal. One null, or two different subclasses, count as unequal, so a
    /// plain password never equals a credential-source one.
    /// </summary>
    public bool Equals(Password? x, Password? y)
    {
        if (x is null && y is null) return true;
        if (ReferenceEquals(x, y)) return true;
        if (x is null || y is null) return false;
        if (x.GetType() != y.GetType()) return false;

        if (x is PlainTextPassword passwordx)
        {
            try
            {
                // Ciphertext is decrypted rather than compared directly, so two different
                // encryptions of the same secret are equal. Both decrypts run inside the try, so a
                // failure on either side is caught.
                var decryptedPassword1 = _persistedCryptoService.Decrypt(passwordx.EncryptedPassword!, _purpose);
                var decryptedPassword2 = _persistedCryptoService.Decrypt(((PlainTextPassword)y).EncryptedPassword!, _purpose);

                return decryptedPassword1 == decryptedPassword2;
            }
            catch (Exception ex)
            {
                // After a decryption failure the error is logged and control falls through. Since
                // x is not a CredentialSourcePassword, the method reaches the final return false
                // and the pair counts as unequal.
                _loggerFactory.CreateLogger(GetType()).LogError(ex, "Error comparing passwords");
            }
        }

        if (x is CredentialSourcePassword credentialSourcex)
        {
            // The cast of y is valid because the runtime types were checked equal above. Example:
            // the same source id with external ids "a" and "b" gives false.
            return credentialSourcex.CredentialSourceId == ((CredentialSourcePassword)y).CredentialSourceId
                && credentialSourcex.CredentialSourceExternalId == ((CredentialSourcePassword)y).CredentialSourceExternalId;
        }

        return false;
    }

    /// <summary>
    /// Hashes use the same fields that Equals uses, so equal passwords hash alike: plain passwords
    /// hash their decrypted text, credential-source passwords hash the id pair, and anything else
    /// hashes to 0. Unlike Equals, a Decrypt exception is not caught here and reaches the caller.
    /// </summary>
    public int GetHashCode(Password obj)
    {
        return obj switch
        {
            PlainTextPassword plain => HashCode.Combine(_persistedCryptoService.Decrypt(plain.EncryptedPassword!, _purpose)),
            CredentialSourcePassword externalSource => HashCode.Combine(externalSource.CredentialSourceId, externalSource.CredentialSourceExternalId),
            _ => 0
        };
    }
}

/// <summary>
/// TOTP settings used by SSH and website credentials. Digits, Period and Algorithm are nullable,
/// and the Default constants are not applied anywhere in this class.
/// </summary>
public class Totp
{
    public bool HasSecret => EncryptedSecret is not null;
    public string? EncryptedSecret { get; set; }
    public int? Digits { get; set; }
    public int? Period { get; set; }
    public TotpAlgorithm? Algorithm { get; set; }

    public const int DefaultPeriod = 30;
    public const int DefaultDigits = 6;
    public const TotpAlgorithm DefaultAlgorithm = TotpAlgorithm.Sha1;

    /// <summary>
    /// Returns false for null, empty or whitespace input without decoding. Otherwise the input is
    /// valid exactly when OtpNet's Base32 decoding does not throw. The decoded bytes are discarded,
    /// and any exception type yields false.
    /// </summary>
    public static bool IsValidBase32(string input)
    {
        if (string.IsNullOrWhiteSpace(input)) return false;
        try
        {
            OtpNet.Base32Encoding.ToBytes(input);
            return true;
        }
        catch
        {
            return false;
        }
    }
}

/// <summary>
/// Shared fields of every vault item. Deleted and DeletedAt implement ISoftDeleted, and the string
/// ids default to empty rather than null.
/// </summary>
public abstract class VaultItem : BaseEntity, ISoftDeleted
{
    public string VaultId { get; set; } = string.Empty;
    public string VaultFolderId { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
    public List<AccessControlEntry> AccessControlEntries { get; set; } = [];
    public bool Deleted { get; set; }
    public DateTimeOffset? DeletedAt { get; set; }
    /// <summary>
    /// Defaults to true for every item type except VaultItemWebsite, whose constructor turns it
    /// off.
    /// </summary>
    public bool ShowConnectedEmployeesWarning { get; set; } = true;
    public string? ImportId { get; set; }
    public string? ImportExternalId { get; set; }
    public LastImportItemData? ImportData { get; set; }
    public string? IconFileId { get; set; }

    public static VaultItemType GetVaultItemType(VaultItem item)
    {
        // Maps each of the eight concrete subclasses to its enum value. None of them derives from
        // another, so arm order does not matter. A null item or any other subclass reaches the
        // discard arm and throws ArgumentOutOfRangeException, so a new item type needs an arm
        // added here.
        return item switch
        {
            VaultItemRdp 
                => VaultItemType.Rdp,
            VaultItemSsh 
                => VaultItemType.Ssh,
            VaultItemVnc 
                => VaultItemType.Vnc,
            VaultItemWebsite 
                => VaultItemType.Website,
            VaultItemTeamViewer 
                => VaultItemType.TeamViewer,
            VaultItemSupremo 
                => VaultItemType.Supremo,
            VaultItemAdditionalApp
                => VaultItemType.AdditionalApp,
            VaultItemFileBrowser
                => VaultItemType.FileBrowser,
            _ 
                => throw new ArgumentOutOfRangeException(nameof(item))
        };
    }
}

public class VaultItemAdditionalApp : VaultItem
{
    public string AdditionalAppId { get; set; } = string.Empty;
    public string? Host { get; set; }
    public int? Port { get; set; }
    /// <summary>
    /// Credential and PersonalCredentials start as empty objects, so they are never null on a new
    /// item. Each personal entry pairs an EmployeeId with a credential of the same shape as the
    /// shared one.
    /// </summary>
    public AdditionalAppCredential Credential { get; set; } = new();
    public List<EmployeeAdditionalAppCredential> PersonalCredentials { get; set; } = [];
}

public class EmployeeAdditionalAppCredential
{
    public string EmployeeId { get; set; } = string.Empty;
    public AdditionalAppCredential Credential { get; set; } = new();
}

public class AdditionalAppCredential
{
    public string? Domain { get; set; }
    public string? Username { get; set; }
    public Password? Password { get; set; }
}

public class VaultItemFileBrowser : VaultItem
{
    public string? Host { get; set; }
    public int? Port { get; set; }
    public FileBrowserType? BrowserType { get; set; }
    public FtpSecurityProtocol? SecurityProtocol { get; set; }
    /// <summary>
    /// Defaults to true, as on the RDP, SSH, VNC and website items. The additional-app, Supremo and
    /// TeamViewer items have no such flag.
    /// </summary>
    public bool UseCredentialsFromParentFolders { get; set; } = true;
    public FileBrowserCredential Credential { get; set; } = new();
    public List<EmployeeFileBrowserCredential> PersonalCredentials { get; set; } = [];
}

public class FileBrowserCredential
{
    public string? Username { get; set; }
    public string? AccountName { get; set; }
    public Password? Password { get; set; }
    /// <summary>
    /// Refers to a stored file by FileId and FileName rather than holding the key bytes.
    /// </summary>
    public FileBrowserCredentialPrivateKey? PrivateKey { get; set; }
}

public class EmployeeFileBrowserCredential
{
    public string EmployeeId { get; set; } = string.Empty;
    public FileBrowserCredential Credential { get; set; } = new();
}

public class FileBrowserCredentialPrivateKey
{
    public string FileName { get; set; } = string.Empty;
    public string FileId { get; set; } = string.Empty;
}

public class VaultItemRdp : VaultItem
{
    public string? Host { get; set; }
    public int? Port { get; set; }
    public bool? ConnectToConsole { get; set; }
    public RdpAuthenticationLevel? AuthenticationLevel { get; set; }
    public RdpResizeBehavior? ResizeBehavior { get; set; }
    public int? DesktopWidth { get; set; }
    public int? DesktopHeight { get; set; }
    public bool? AutoScaling { get; set; }
    public int? InitialScalingLevel { get; set; }
    public RdpColorDepth? ColorDepth { get; set; }
    public RdpAudioRedirection? AudioRedirection { get; set; }
    public RdpAudioQuality? AudioQuality { get; set; }
    public bool? AudioCaptureRedirection { get; set; }
    public bool? VideoPlaybackRedirection { get; set; }
    public bool? KeyboardShortcutRedirection { get; set; }
    public bool? PrinterRedirection { get; set; }
    public bool? SerialPortRedirection { get; set; }
    public bool? LocationRedirection { get; set; }
    public bool? CameraRedirection { get; set; }
    public bool? DevicesRedirection { get; set; }
    public bool? DriveRedirection { get; set; }
    public bool? ClipboardRedirection { get; set; }
    public bool? SmartCardRedirection { get; set; }
    public RdpNetworkConnectionType? NetworkConnectionType { get; set; }
    public bool? Wallpaper { get; set; }
    public bool? FontSmoothing { get; set; }
    public bool? DesktopComposition { get; set; }
    public bool? FullWindowDrag { get; set; }
    public bool? MenuAnimations { get; set; }
    public bool? VisualStyles { get; set; }
    public bool? BitmapCaching { get; set; }
    public bool? AutoReconnect { get; set; }
    public bool? AutoDetectBandwidth { get; set; }
    public bool? Compression { get; set; }
    public int? ConnectionKeepAliveIntervalInSeconds { get; set; }
    public bool? KeepAlive { get; set; }
    public RdpKeepAliveMode? KeepAliveMode { get; set; }
    public int? KeepAliveIntervalInSeconds { get; set; }
    public bool UseCredentialsFromParentFolders { get; set; } = true;
    public RdpCredential Credential { get; set; } = new();
    public List<EmployeeRdpCredential> PersonalCredentials { get; set; } = [];
    /// <summary>
    /// The gateway has its own shared credential, its own per-employee credentials and an optional
    /// AccessToken kept as a Password. All of these are separate from the item's own Credential.
    /// </summary>
    public RdpGateway Gateway { get; set; } = new();
}

public class RdpGateway
{
    public RdpGatewayUsage? Usage { get; set; }
    public string? Host { get; set; }
    public RdpGatewayCredentialSource? CredentialSource { get; set; }
    public Password? AccessToken { get; set; }
    public bool? BypassOnLocalNetwork { get; set; }
    public bool? CredentialSharing { get; set; }
    public RdpGatewayCredential Credential { get; set; } = new();
    public List<EmployeeRdpGatewayCredential> PersonalCredentials { get; set; } = [];
}

public class EmployeeRdpCredential
{
    public string EmployeeId { get; set; } = string.Empty;
    public RdpCredential Credential { get; set; } = new();
}

public class RdpCredential
{
    public string? Domain { get; set; }
    public string? Username { get; set; }
    public Password? Password { get; set; }
}

public class EmployeeRdpGatewayCredential
{
    public string EmployeeId { get; set; } = string.Empty;
    public RdpGatewayCredential Credential { get; set; } = new();
}

public class RdpGatewayCredential
{
    public string? Domain { get; set; }
    public string? Username { get; set; }
    public Password? Password { get; set; }
}

public class VaultItemSsh : VaultItem
{
    public string? Host { get; set; }
    public int? Port { get; set; }
    public SshCredential Credential { get; set; } = new();
    public List<EmployeeSshCredential> PersonalCredentials { get; set; } = [];
    public string? Fingerprint { get; set; }
    public bool? AutoSwitchToRoot { get; set; }
    public bool? ActivateFileBrowser { get; set; }
    public bool UseCredentialsFromParentFolders { get; set; } = true;
}

public class EmployeeSshCredential
{
    public string EmployeeId { get; set; } = string.Empty;
    public SshCredential Credential { get; set; } = new();
}

public class SshCredential
{
    public SshCredentialPrivateKey? PrivateKey { get; set; }
    public string? Username { get; set; }
    public Password? Password { get; set; }
    public Totp? Totp { get; set; }
}

public class SshCredentialPrivateKey
{
    public string FileName { get; set; } = string.Empty;
    public string FileId { get; set; } = string.Empty;
}

public class VaultItemSupremo : VaultItem
{
    public string? SupremoID { get; set; }
    /// <summary>
    /// Supremo and TeamViewer items have a single Credential and no PersonalCredentials list.
    /// </summary>
    public SupremoCredential Credential { get; set; } = new();
}

public class SupremoCredential
{
    public Password? Password { get; set; }
    public string? WindowsUsername { get; set; }
    public Password? WindowsPassword { get; set; }
}

public class VaultItemTeamViewer : VaultItem
{
    public string? TeamViewerID { get; set; }
    public TeamViewerCredential Credential { get; set; } = new();
}

public class TeamViewerCredential
{
    public Password? Password { get; set; }
    public string? WindowsUsername { get; set; }
    public Password? WindowsPassword { get; set; }
}

public class VaultItemVnc : VaultItem
{
    public string? Host { get; set; }
    public int? Port { get; set; }
    public VncCredential Credential { get; set; } = new();
    public List<EmployeeVncCredential> PersonalCredentials { get; set; } = [];
    public bool UseCredentialsFromParentFolders { get; set; } = true;
}

public class VncCredential
{
    public Password? Password { get; set; }
}

public class EmployeeVncCredential
{
    public string EmployeeId { get; set; } = string.Empty;
    public VncCredential Credential { get; set; } = new();
}

public class VaultItemWebsite : VaultItem
{
    public string? Url { get; set; }
    public bool UseCredentialsFromParentFolders { get; set; } = true;
    public WebsiteCredential Credential { get; set; } = new();
    public List<EmployeeWebsiteCredential> PersonalCredentials { get; set; } = [];
    public bool AutoLogin { get; set; } = true;
    /// <summary>
    /// New website items share web sessions within their folder, with auto-login on. Auto-submit,
    /// OS single sign-on and ignoring certificate errors are off.
    /// </summary>
    public WebSessionMode WebSessionMode { get; set; } = WebSessionMode.ShareWithinFolder;
    public bool AllowSingleSignOnUsingOSPrimaryAccount { get; set; }
    public bool AutoSubmitLogin { get; set; }
    public bool IgnoreCertificateErrors { get; set; }
    public TOTPBehavior TOTPBehavior { get; set; }

    /// <summary>
    /// The constructor body runs after the base initializers, so it overrides VaultItem's default
    /// of true.
    /// </summary>
    public VaultItemWebsite()
    {
        ShowConnectedEmployeesWarning = false;
    }
}

public class EmployeeWebsiteCredential
{
    public string EmployeeId { get; set; } = string.Empty;
    public WebsiteCredential Credential { get; set; } = new();
}

public class WebsiteCredential
{
    public string? Username { get; set; }
    public Password? Password { get; set; }
    public Totp? Totp { get; set; }
}
