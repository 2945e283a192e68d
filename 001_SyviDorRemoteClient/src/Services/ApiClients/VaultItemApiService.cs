/*
 * Wraps the generated vault-item request builders so the rest of the client can create, update,
 * delete, fetch and duplicate saved entries, and read their login details, through one injected
 * IApiClient. Every call hands _client.Execute a lambda that picks the endpoint from the root
 * builder. Each response carries one of eight type-specific properties, and a null-coalescing
 * chain narrows it to the shared VaultItem or VaultItemCredentials base, throwing
 * ApiClientException when none is set. Update, duplicate and credential calls first fill the
 * missing fields of the caller's request object in place, so that object is changed after the
 * call. Fetching also attaches a header-inspection option so a write flag can be returned with the
 * item.
 */
using Microsoft.Kiota.Http.HttpClientLibrary.Middleware.Options;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Api.Vaultitems.Item;
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Services.ApiClients;

/// <summary>
/// Holds no state besides the injected client, and no method reads or writes other fields, so the
/// result of one call never depends on the order of earlier calls.
/// </summary>
public class VaultItemApiService : IVaultItemApiService
{
    /// <summary>
    /// The only path to the server: each method passes it a lambda that receives the generated root
    /// builder f and returns the request task.
    /// </summary>
    private readonly IApiClient _client;

    /// <summary>
    /// The client is stored without a null check, so a null argument only fails when the first
    /// request is made.
    /// </summary>
    public VaultItemApiService(IApiClient client)
    {
        _client = client;
    }

    /// <summary>
    /// Returns the created entry as the common VaultItem base. The chain tries RDP, SSH, VNC,
    /// Website, TeamViewer, Supremo, additional app and file browser in that order, and the first
    /// non-null property wins. Example: if a response sets only VaultItemSsh, the RDP cast yields
    /// null, so the SSH item is returned. A null result, a null Value or eight null properties all
    /// end in ApiClientException.
    /// </summary>
    public async Task<VaultItem> CreateNewVaultItem(CreateVaultItem data)
    {
        // Posts to the collection endpoint. Unlike get and update, this response wraps the item in
        // Value, hence the extra ?. step in the chain below.
        var result = await _client.Execute(f => f.Vaultitems.PostAsync(data));

        // Result can be any out of 8 types
        return result?.Value?.VaultItemRdp as VaultItem
               ?? result?.Value?.VaultItemSsh as VaultItem
               ?? result?.Value?.VaultItemVnc as VaultItem
               ?? result?.Value?.VaultItemWebsite as VaultItem
               ?? result?.Value?.VaultItemTeamViewer as VaultItem
               ?? result?.Value?.VaultItemSupremo as VaultItem
               ?? result?.Value?.VaultItemAdditionalApp as VaultItem
               ?? result?.Value?.VaultItemFileBrowser as VaultItem
               ?? throw new ApiClientException();
    }

    /// <summary>
    /// Replaces every null field of the update request with a wrapper whose HasValue is false. It
    /// descends into nested credential, password, TOTP and gateway objects only where the caller
    /// supplied their Value, then posts to the item endpoint. Because ??= assigns only on null, a
    /// field the caller set is never replaced, even one with HasValue false. The caller's data is
    /// modified in place, and a null data throws NullReferenceException on the first assignment.
    /// </summary>
    public async Task<VaultItem> UpdateVaultItem(string vaultItemId, UpdateVaultItem data)
    {
        // Those are required by the API
        data.NewName ??= new StringUpdateValue { HasValue = false };
        // Top-level scalar settings come first. Each gets its own fresh wrapper, so no two
        // properties share an instance.
        data.NewDescription ??= new StringUpdateValue { HasValue = false };
        data.NewVaultFolderId ??= new StringUpdateValue { HasValue = false };
        data.NewHost ??= new StringUpdateValue { HasValue = false };
        data.NewIconFileId ??= new StringUpdateValue { HasValue = false };
        data.NewTeamViewerID ??= new StringUpdateValue { HasValue = false };
        data.NewSupremoID ??= new StringUpdateValue { HasValue = false };
        data.NewPort ??= new Int32NullableUpdateValue { HasValue = false };
        data.NewUrl ??= new StringUpdateValue { HasValue = false };
        data.NewConnectToConsole ??= new BooleanNullableUpdateValue { HasValue = false };
        data.NewUseCredentialsFromParentFolders ??= new BooleanNullableUpdateValue { HasValue = false };
        data.NewAllowSingleSignOnUsingOSPrimaryAccount ??= new BooleanNullableUpdateValue { HasValue = false };
        // This must run before the check below reads NewCredential.Value. After this line the
        // property is never null, so that dereference cannot throw.
        data.NewCredential ??= new UpdateRdpCredentialUpdateValue { HasValue = false };

        // Required for RDP
        if (data.NewCredential.Value != null)
        {
            // Reached only when the caller supplied an RDP credential. Its unset domain, username
            // and password are marked unchanged, so only the parts given are altered.
            data.NewCredential.Value.NewDomain ??= new StringUpdateValue { HasValue = false };
            data.NewCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
            data.NewCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };

            // The initializer above sets only HasValue, so this nested block runs only for a
            // password object the caller actually provided.
            if (data.NewCredential.Value.NewPassword.Value != null)
            {
                // A password is described by three alternatives: plain text, a credential source
                // id or an external id. Each one left null is sent as unchanged. For example,
                // supplying only PlainTextPassword leaves both source fields untouched.
                data.NewCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }
        }

        // Required for VNC
        data.NewVncCredential ??= new UpdateVncCredentialUpdateValue { HasValue = false };

        // Required for VNC
        if (data.NewVncCredential.Value != null)
        {
            // A VNC credential has only a password, no username or domain, so only that branch is
            // filled.
            data.NewVncCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };

            if (data.NewVncCredential.Value.NewPassword.Value != null)
            {
                data.NewVncCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewVncCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewVncCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }
        }

        // Required for SSH
        data.NewSshCredential ??= new UpdateSshCredentialUpdateValue { HasValue = false };

        // An SSH credential is the largest shape here: a private key file, a username, a password
        // and a TOTP setup. Each part is completed independently.
        if (data.NewSshCredential.Value != null)
        {
            // The private key uses a file wrapper rather than a string, but it follows the same
            // unchanged-unless-given rule.
            data.NewSshCredential.Value.NewPrivateKey ??= new UpdateFileUpdateValue { HasValue = false };
            data.NewSshCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
            data.NewSshCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };

            if (data.NewSshCredential.Value.NewPassword.Value != null)
            {
                data.NewSshCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewSshCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewSshCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }

            // The TOTP branch is filled whether or not a password was given. This lets a caller
            // change only the TOTP by supplying a credential that holds nothing else.
            data.NewSshCredential.Value.NewTotp ??= new UpdateTotpUpdateValue { HasValue = false };

            if (data.NewSshCredential.Value.NewTotp.Value != null)
            {
                // Secret, Digits, Period and Algorithm are marked separately, so a caller can, for
                // instance, replace just the secret and keep the existing period and algorithm.
                data.NewSshCredential.Value.NewTotp.Value.Secret ??= new StringUpdateValue { HasValue = false };
                data.NewSshCredential.Value.NewTotp.Value.Digits ??= new Int32NullableUpdateValue { HasValue = false };
                data.NewSshCredential.Value.NewTotp.Value.Period ??= new Int32NullableUpdateValue { HasValue = false };
                data.NewSshCredential.Value.NewTotp.Value.Algorithm ??= new TotpAlgorithmNullableUpdateValue { HasValue = false };
            }
        }

        // Required for Website
        data.NewWebsiteCredential ??= new UpdateWebsiteCredentialUpdateValue { HasValue = false };

        // Website credentials carry a username, a password and a TOTP, but no key file or domain.
        if (data.NewWebsiteCredential.Value != null)
        {
            data.NewWebsiteCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
            data.NewWebsiteCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };

            if (data.NewWebsiteCredential.Value.NewPassword.Value != null)
            {
                data.NewWebsiteCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewWebsiteCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewWebsiteCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }

            data.NewWebsiteCredential.Value.NewTotp ??= new UpdateTotpUpdateValue { HasValue = false };

            if (data.NewWebsiteCredential.Value.NewTotp.Value != null)
            {
                data.NewWebsiteCredential.Value.NewTotp.Value.Secret ??= new StringUpdateValue { HasValue = false };
                data.NewWebsiteCredential.Value.NewTotp.Value.Digits ??= new Int32NullableUpdateValue { HasValue = false };
                data.NewWebsiteCredential.Value.NewTotp.Value.Period ??= new Int32NullableUpdateValue { HasValue = false };
                data.NewWebsiteCredential.Value.NewTotp.Value.Algorithm ??= new TotpAlgorithmNullableUpdateValue { HasValue = false };
            }
        }

        // Required for personal RDP
        data.NewPersonalCredential ??= new UpdateRdpCredentialUpdateValue { HasValue = false };

        // The personal RDP credential has the same shape as the shared one but lives in a separate
        // property. Filling one never touches the other.
        if (data.NewPersonalCredential.Value != null)
        {
            data.NewPersonalCredential.Value.NewDomain ??= new StringUpdateValue { HasValue = false };
            data.NewPersonalCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
            data.NewPersonalCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };

            if (data.NewPersonalCredential.Value.NewPassword.Value != null)
            {
                data.NewPersonalCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }
        }

        // Required for personal VNC
        data.NewPersonalVncCredential ??= new UpdateVncCredentialUpdateValue { HasValue = false };

        // The personal VNC credential mirrors the shared VNC block: only a password is completed.
        if (data.NewPersonalVncCredential.Value != null)
        {
            data.NewPersonalVncCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };

            if (data.NewPersonalVncCredential.Value.NewPassword.Value != null)
            {
                data.NewPersonalVncCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalVncCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalVncCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }
        }

        // Required for personal SSH
        data.NewPersonalSshCredential ??= new UpdateSshCredentialUpdateValue { HasValue = false };

        // The personal SSH credential mirrors the shared SSH block, including the key file and
        // TOTP.
        if (data.NewPersonalSshCredential.Value != null)
        {
            data.NewPersonalSshCredential.Value.NewPrivateKey ??= new UpdateFileUpdateValue { HasValue = false };
            data.NewPersonalSshCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
            data.NewPersonalSshCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };

            if (data.NewPersonalSshCredential.Value.NewPassword.Value != null)
            {
                data.NewPersonalSshCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalSshCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalSshCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }

            data.NewPersonalSshCredential.Value.NewTotp ??= new UpdateTotpUpdateValue { HasValue = false };

            if (data.NewPersonalSshCredential.Value.NewTotp.Value != null)
            {
                data.NewPersonalSshCredential.Value.NewTotp.Value.Secret ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalSshCredential.Value.NewTotp.Value.Digits ??= new Int32NullableUpdateValue { HasValue = false };
                data.NewPersonalSshCredential.Value.NewTotp.Value.Period ??= new Int32NullableUpdateValue { HasValue = false };
                data.NewPersonalSshCredential.Value.NewTotp.Value.Algorithm ??= new TotpAlgorithmNullableUpdateValue { HasValue = false };
            }
        }

        // Required for personal Website
        data.NewPersonalWebsiteCredential ??= new UpdateWebsiteCredentialUpdateValue { HasValue = false };

        // The personal website credential mirrors the shared website block.
        if (data.NewPersonalWebsiteCredential.Value != null)
        {
            data.NewPersonalWebsiteCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
            data.NewPersonalWebsiteCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };

            if (data.NewPersonalWebsiteCredential.Value.NewPassword.Value != null)
            {
                data.NewPersonalWebsiteCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalWebsiteCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalWebsiteCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }

            data.NewPersonalWebsiteCredential.Value.NewTotp ??= new UpdateTotpUpdateValue { HasValue = false };

            if (data.NewPersonalWebsiteCredential.Value.NewTotp.Value != null)
            {
                data.NewPersonalWebsiteCredential.Value.NewTotp.Value.Secret ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalWebsiteCredential.Value.NewTotp.Value.Digits ??= new Int32NullableUpdateValue { HasValue = false };
                data.NewPersonalWebsiteCredential.Value.NewTotp.Value.Period ??= new Int32NullableUpdateValue { HasValue = false };
                data.NewPersonalWebsiteCredential.Value.NewTotp.Value.Algorithm ??= new TotpAlgorithmNullableUpdateValue { HasValue = false };
            }
        }

        // Required for TeamViewer
        data.NewTeamViewerCredential ??= new UpdateTeamViewerCredentialUpdateValue { HasValue = false };

        // TeamViewer holds two independent passwords, one for the connection and one for Windows.
        // Each is completed on its own, so changing one leaves the other as stored.
        if (data.NewTeamViewerCredential.Value != null)
        {
            data.NewTeamViewerCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };

            if (data.NewTeamViewerCredential.Value.NewPassword.Value != null)
            {
                data.NewTeamViewerCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewTeamViewerCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewTeamViewerCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }

            data.NewTeamViewerCredential.Value.NewWindowsUsername ??= new StringUpdateValue { HasValue = false };
            data.NewTeamViewerCredential.Value.NewWindowsPassword ??= new UpdatePasswordUpdateValue { HasValue = false };

            // The Windows password gets the same three-way completion as the connection password
            // above.
            if (data.NewTeamViewerCredential.Value.NewWindowsPassword.Value != null)
            {
                data.NewTeamViewerCredential.Value.NewWindowsPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewTeamViewerCredential.Value.NewWindowsPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewTeamViewerCredential.Value.NewWindowsPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }
        }

        // Required for Supremo
        data.NewSupremoCredential ??= new UpdateSupremoCredentialUpdateValue { HasValue = false };

        // Supremo uses the same two-password layout as TeamViewer and is completed the same way.
        if (data.NewSupremoCredential.Value != null)
        {
            data.NewSupremoCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };

            if (data.NewSupremoCredential.Value.NewPassword.Value != null)
            {
                data.NewSupremoCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewSupremoCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewSupremoCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }

            data.NewSupremoCredential.Value.NewWindowsUsername ??= new StringUpdateValue { HasValue = false };
            data.NewSupremoCredential.Value.NewWindowsPassword ??= new UpdatePasswordUpdateValue { HasValue = false };

            if (data.NewSupremoCredential.Value.NewWindowsPassword.Value != null)
            {
                data.NewSupremoCredential.Value.NewWindowsPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewSupremoCredential.Value.NewWindowsPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewSupremoCredential.Value.NewWindowsPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }
        }

        // Required for Additional Apps
        data.NewAdditionalAppCredential ??= new UpdateAdditionalAppCredentialUpdateValue { HasValue = false };

        if (data.NewAdditionalAppCredential.Value != null)
        {
            // Additional-app credentials have the RDP-like domain, username and password trio.
            data.NewAdditionalAppCredential.Value.NewDomain ??= new StringUpdateValue { HasValue = false };
            data.NewAdditionalAppCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
            data.NewAdditionalAppCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };

            if (data.NewAdditionalAppCredential.Value.NewPassword.Value != null)
            {
                data.NewAdditionalAppCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewAdditionalAppCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewAdditionalAppCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }
        }

        // Required for personal Additional Apps
        data.NewPersonalAdditionalAppCredential ??= new UpdateAdditionalAppCredentialUpdateValue { HasValue = false };

        // The personal additional-app credential is completed separately from the shared one.
        if (data.NewPersonalAdditionalAppCredential.Value != null)
        {
            data.NewPersonalAdditionalAppCredential.Value.NewDomain ??= new StringUpdateValue { HasValue = false };
            data.NewPersonalAdditionalAppCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
            data.NewPersonalAdditionalAppCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };

            if (data.NewPersonalAdditionalAppCredential.Value.NewPassword.Value != null)
            {
                data.NewPersonalAdditionalAppCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalAdditionalAppCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalAdditionalAppCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }
        }

        // Required for File Browser
        data.NewFileBrowserCredential ??= new UpdateFileBrowserCredentialUpdateValue { HasValue = false };

        if (data.NewFileBrowserCredential.Value != null)
        {
            // File-browser credentials add an account name to the SSH-like key, username and
            // password, and have no TOTP.
            data.NewFileBrowserCredential.Value.NewPrivateKey ??= new UpdateFileUpdateValue { HasValue = false };
            data.NewFileBrowserCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
            data.NewFileBrowserCredential.Value.NewAccountName ??= new StringUpdateValue { HasValue = false };
            data.NewFileBrowserCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };

            if (data.NewFileBrowserCredential.Value.NewPassword.Value != null)
            {
                data.NewFileBrowserCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewFileBrowserCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewFileBrowserCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }
        }

        // Required for personal File Browser
        data.NewPersonalFileBrowserCredential ??= new UpdateFileBrowserCredentialUpdateValue { HasValue = false };

        if (data.NewPersonalFileBrowserCredential.Value != null)
        {
            // The personal file-browser credential mirrors the shared one field for field.
            data.NewPersonalFileBrowserCredential.Value.NewPrivateKey ??= new UpdateFileUpdateValue { HasValue = false };
            data.NewPersonalFileBrowserCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
            data.NewPersonalFileBrowserCredential.Value.NewAccountName ??= new StringUpdateValue { HasValue = false };
            data.NewPersonalFileBrowserCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };

            if (data.NewPersonalFileBrowserCredential.Value.NewPassword.Value != null)
            {
                data.NewPersonalFileBrowserCredential.Value.NewPassword.Value.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalFileBrowserCredential.Value.NewPassword.Value.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                data.NewPersonalFileBrowserCredential.Value.NewPassword.Value.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }
        }

        // Required for all
        data.NewVault ??= new UpdateVaultItemVaultUpdateValue { HasValue = false };

        // Required for all
        data.NewAccessControlEntries ??= new AccessControlEntryListUpdateValue { HasValue = false };

        // Required for RDP
        data.NewResizeBehavior ??= new RdpResizeBehaviorNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewDesktopWidth ??= new Int32NullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewDesktopHeight ??= new Int32NullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewAutoScaling ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewInitialScalingLevel ??= new Int32NullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewColorDepth ??= new RdpColorDepthNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewAudioRedirection ??= new RdpAudioRedirectionNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewAudioQuality ??= new RdpAudioQualityNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewAudioCaptureRedirection ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewVideoPlaybackRedirection ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewKeyboardShortcutRedirection ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewPrinterRedirection ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewSerialPortRedirection ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewLocationRedirection ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewCameraRedirection ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewDevicesRedirection ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewDriveRedirection ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewClipboardRedirection ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewSmartCardRedirection ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewNetworkConnectionType ??= new RdpNetworkConnectionTypeNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewWallpaper ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewFontSmoothing ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewDesktopComposition ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewFullWindowDrag ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewMenuAnimations ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewVisualStyles ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewBitmapCaching ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewAutoReconnect ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewAutoDetectBandwidth ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewCompression ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewConnectionKeepAliveIntervalInSeconds ??= new Int32NullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewKeepAlive ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewKeepAliveMode ??= new RdpKeepAliveModeNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewKeepAliveIntervalInSeconds ??= new Int32NullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewAuthenticationLevel ??= new RdpAuthenticationLevelNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewAutoLogin ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewAutoSubmitLogin ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewIgnoreCertificateErrors ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewFingerprint ??= new StringUpdateValue { HasValue = false };

        // Required for File Browser
        data.NewAutoSwitchToRoot ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for File Browser
        data.NewActivateFileBrowser ??= new BooleanNullableUpdateValue { HasValue = false };

        // Required for File Browser
        data.NewIconFileId ??= new StringUpdateValue { HasValue = false };

        // Required for File Browser
        data.NewBrowserType ??= new FileBrowserTypeNullableUpdateValue { HasValue = false };

        // Required for File Browser
        data.NewSecurityProtocol ??= new FtpSecurityProtocolNullableUpdateValue { HasValue = false };

        // Required for RDP
        data.NewGateway ??= new UpdateRdpGatewayUpdateValue { HasValue = false };

        // The gateway is the deepest branch. Its nested credentials, token and flags are filled
        // only when the caller supplied a gateway Value. An unset gateway is sent as a single
        // unchanged wrapper.
        if (data.NewGateway.Value != null)
        {
            data.NewGateway.Value.NewUsage ??= new RdpGatewayUsageNullableUpdateValue { HasValue = false };
            data.NewGateway.Value.NewHost ??= new StringUpdateValue { HasValue = false };
            data.NewGateway.Value.NewCredentialSource ??= new RdpGatewayCredentialSourceNullableUpdateValue { HasValue = false };
            // This must be set before the check below reads NewCredential.Value, for the same
            // null-safety reason as the top-level credential.
            data.NewGateway.Value.NewCredential ??= new UpdateRdpGatewayCredentialUpdateValue { HasValue = false };

            // Required for RDP+
            if (data.NewGateway.Value.NewCredential.Value != null)
            {
                // The gateway credential has its own domain, username and password, separate from
                // the item's RDP credential.
                data.NewGateway.Value.NewCredential.Value.NewDomain ??= new StringUpdateValue { HasValue = false };
                data.NewGateway.Value.NewCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
                data.NewGateway.Value.NewCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };

                // The pattern binds the supplied password to a local variable so the three
                // completions stay short. It matches only when a non-null Value exists.
                if (data.NewGateway.Value.NewCredential.Value.NewPassword?.Value is { } password)
                {
                    password.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                    password.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                    password.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
                }
            }

            // Required for RDGateway
            data.NewGateway.Value.NewAccessToken ??= new UpdatePasswordUpdateValue { HasValue = false };

            // The access token reuses the password wrapper type, so it is completed with the same
            // three alternatives.
            if (data.NewGateway.Value.NewAccessToken.Value is { } accessToken)
            {
                accessToken.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                accessToken.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                accessToken.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
            }

            // The bypass and sharing flags are scalar, so they need no nested handling, only their
            // own unchanged placeholder.
            data.NewGateway.Value.NewBypassOnLocalNetwork ??= new BooleanNullableUpdateValue { HasValue = false };

            data.NewGateway.Value.NewCredentialSharing ??= new BooleanNullableUpdateValue { HasValue = false };

            // The personal gateway credential is completed only inside this block. With no gateway
            // Value, this property stays null and is never sent as a placeholder.
            data.NewGateway.Value.NewPersonalCredential ??= new UpdateRdpGatewayCredentialUpdateValue { HasValue = false };

            // Required for personal RDP+
            if (data.NewGateway.Value.NewPersonalCredential.Value != null)
            {
                data.NewGateway.Value.NewPersonalCredential.Value.NewDomain ??= new StringUpdateValue { HasValue = false };
                data.NewGateway.Value.NewPersonalCredential.Value.NewUsername ??= new StringUpdateValue { HasValue = false };
                data.NewGateway.Value.NewPersonalCredential.Value.NewPassword ??= new UpdatePasswordUpdateValue { HasValue = false };

                // This password variable lives in a different block scope from the one above, so
                // reusing the name does not clash.
                if (data.NewGateway.Value.NewPersonalCredential.Value.NewPassword?.Value is { } password)
                {
                    password.PlainTextPassword ??= new StringUpdateValue { HasValue = false };
                    password.CredentialSourceId ??= new StringUpdateValue { HasValue = false };
                    password.CredentialSourceExternalId ??= new StringUpdateValue { HasValue = false };
                }
            }
        }

        // Required for Web
        data.NewWebSessionMode ??= new WebSessionModeNullableUpdateValue { HasValue = false };

        // Required for SSH
        data.NewTOTPBehavior ??= new TOTPBehaviorNullableUpdateValue { HasValue = false };

        // Required for SSH/SFTP/FTP
        data.ShowConnectedEmployeesWarning ??= new BooleanNullableUpdateValue { HasValue = false };


        // By this point every top-level property is non-null. The item endpoint's response is read
        // directly, not through Value, then narrowed by the same eight-way chain as on creation.
        var result = await _client.Execute(f => f.Vaultitems[vaultItemId].PostAsync(data));

        // Result can be any out of 8 types
        return result?.VaultItemRdp as VaultItem
               ?? result?.VaultItemSsh as VaultItem
               ?? result?.VaultItemVnc as VaultItem
               ?? result?.VaultItemWebsite as VaultItem
               ?? result?.VaultItemTeamViewer as VaultItem
               ?? result?.VaultItemSupremo as VaultItem
               ?? result?.VaultItemAdditionalApp as VaultItem
               ?? result?.VaultItemFileBrowser as VaultItem
               ?? throw new ApiClientException();
    }

    /// <summary>
    /// The task from Execute is returned without awaiting, so any failure surfaces only when the
    /// caller awaits it. No entry data comes back.
    /// </summary>
    public Task DeleteVaultItem(string vaultItemId)
    {
        return _client.Execute(f => f.Vaultitems[vaultItemId].DeleteAsync());
    }

    /// <summary>
    /// Returns the entry together with the write flag read from the response headers, so a caller
    /// learns both from a single request.
    /// </summary>
    public async Task<(VaultItem vaultItem, bool canWrite)> GetVaultItem(string vaultItemId)
    {
        // Created outside the request so it can still be read after the call. Kiota's
        // header-inspection handler copies response headers into this option when it is present in
        // the request options.
        var headersInspector = new HeadersInspectionHandlerOption
        {
            InspectResponseHeaders = true
        };

        var result = await _client.Execute(f => f.Vaultitems[vaultItemId].GetAsync(d =>
        {
            // Added while the request is configured, so the option travels with this one request
            // only.
            d.Options.Add(headersInspector);
        }));

        // Read only after the await, once the response headers are in place. If the narrowing
        // below throws, this flag is discarded along with the item.
        var canWrite = headersInspector.ResponseHeaders.GetCanWriteHeader();

        // Result can be any out of 8 types
        VaultItem vaultItem = result?.VaultItemRdp as VaultItem
               ?? result?.VaultItemSsh as VaultItem
               ?? result?.VaultItemVnc as VaultItem
               ?? result?.VaultItemWebsite as VaultItem
               ?? result?.VaultItemTeamViewer as VaultItem
               ?? result?.VaultItemSupremo as VaultItem
               ?? result?.VaultItemAdditionalApp as VaultItem
               ?? result?.VaultItemFileBrowser as VaultItem
               ?? throw new ApiClientException();

        // The item and the flag come from the same response, so they always match.
        return (vaultItem, canWrite);
    }

    /// <summary>
    /// The request body is optional. The two flags have defaults here, and any value the caller
    /// sets explicitly is kept.
    /// </summary>
    public async Task<VaultItemCredentials> GetVaultItemCredentials(string vaultItemId, GetVaultItemCredentials data = null)
    {
        // A null argument is replaced by a fresh request, so the flag defaults below always have
        // an object to write to.
        data ??= new GetVaultItemCredentials();

        // Because of ??=, an explicit value is kept. Example: a caller passing TotpOnly true and
        // DryRun null sends DryRun false and TotpOnly true.
        data.DryRun ??= false;
        data.TotpOnly ??= false;

        // Posts to the get-credentials action. The response holds credential variants rather than
        // items, and the chain narrows them to VaultItemCredentials in the same eight-type order.
        var result = await _client.Execute(f => f.Vaultitems[vaultItemId].Actions.GetCredentials.PostAsync(data));

        // Result can be any out of 8 types
        return result?.VaultItemRdpCredentials as VaultItemCredentials
               ?? result?.VaultItemSshCredentials as VaultItemCredentials
               ?? result?.VaultItemVncCredentials as VaultItemCredentials
               ?? result?.VaultItemWebsiteCredentials as VaultItemCredentials
               ?? result?.VaultItemTeamViewerCredentials as VaultItemCredentials
               ?? result?.VaultItemSupremoCredentials as VaultItemCredentials
               ?? result?.VaultItemAdditionalAppCredentials as VaultItemCredentials
               ?? result?.VaultItemFileBrowserCredentials as VaultItemCredentials
               ?? throw new ApiClientException();
    }

    /// <summary>
    /// Creates a copy of an existing entry and returns it as VaultItem. The caller's data is
    /// modified in place when its name is null.
    /// </summary>
    public async Task<VaultItem> DuplicateVaultItem(string vaultItemId, DuplicateVaultItem data)
    {
        // Required by the API
        data.NewName ??= string.Empty;

        // Posts to the duplicate action. Like creation, its response wraps the copy in Value, so
        // the chain below dereferences Value first.
        var result = await _client.Execute(f => f.Vaultitems[vaultItemId].Actions.Duplicate.PostAsync(data));

        // Result can be any out of 8 types
        return result?.Value?.VaultItemRdp as VaultItem
               ?? result?.Value?.VaultItemSsh as VaultItem
               ?? result?.Value?.VaultItemVnc as VaultItem
               ?? result?.Value?.VaultItemWebsite as VaultItem
               ?? result?.Value?.VaultItemTeamViewer as VaultItem
               ?? result?.Value?.VaultItemSupremo as VaultItem
               ?? result?.Value?.VaultItemAdditionalApp as VaultItem
               ?? result?.Value?.VaultItemFileBrowser as VaultItem
               ?? throw new ApiClientException();
    }
}
