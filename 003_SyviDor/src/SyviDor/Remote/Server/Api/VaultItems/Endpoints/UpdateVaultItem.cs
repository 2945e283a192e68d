using JasperFx.Core.Reflection;
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Routing;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using System.Collections.Generic;
using System.Text.Json;

namespace SyviDor.Remote.Server.Api.VaultItems.Endpoints
{
    /// <summary>
    /// Request that carries optional changes to a stored vault item. Each field is wrapped in
    /// UpdateValue so a caller can send only the settings it wants to change. The RDP groups follow
    /// the display, local resources, experience and advanced sections. Shared credentials
    /// (NewCredential, NewSshCredential and the like) sit beside their personal counterparts.
    /// </summary>
    public record UpdateVaultItem(UpdateValue<string> NewName, 
        UpdateValue<string> NewDescription, UpdateValue<string> NewVaultFolderId, UpdateValue<string> NewHost,
        UpdateValue<string> NewTeamViewerID, UpdateValue<string> NewSupremoID, UpdateValue<int?> NewPort, UpdateValue<string> NewUrl,
        UpdateValue<FileBrowserType?> NewBrowserType, UpdateValue<FtpSecurityProtocol?> NewSecurityProtocol,
        UpdateValue<bool?> NewConnectToConsole, UpdateValue<bool?> NewUseCredentialsFromParentFolders, UpdateValue<bool?> NewAllowSingleSignOnUsingOSPrimaryAccount,
        UpdateValue<UpdateRdpCredential> NewCredential, UpdateValue<UpdateRdpCredential> NewPersonalCredential, UpdateValue<UpdateSshCredential> NewSshCredential, UpdateValue<UpdateSshCredential> NewPersonalSshCredential,
        UpdateValue<UpdateVncCredential> NewVncCredential, UpdateValue<UpdateVncCredential> NewPersonalVncCredential,
        UpdateValue<UpdateWebsiteCredential> NewWebsiteCredential, UpdateValue<UpdateWebsiteCredential> NewPersonalWebsiteCredential, UpdateValue<UpdateTeamViewerCredential> NewTeamViewerCredential, UpdateValue<UpdateSupremoCredential> NewSupremoCredential,
        UpdateValue<UpdateVaultItemVault> NewVault, UpdateValue<List<AccessControlEntry>> NewAccessControlEntries,
        // Rdp - Display
        UpdateValue<RdpResizeBehavior?> NewResizeBehavior, UpdateValue<int?> NewDesktopWidth, UpdateValue<int?> NewDesktopHeight,
        UpdateValue<bool?> NewAutoScaling,
        UpdateValue<int?> NewInitialScalingLevel, UpdateValue<RdpColorDepth?> NewColorDepth,
        // Rdp - Local Resources Section
        UpdateValue<RdpAudioRedirection?> NewAudioRedirection, UpdateValue<RdpAudioQuality?> NewAudioQuality, UpdateValue<bool?> NewAudioCaptureRedirection,
        UpdateValue<bool?> NewVideoPlaybackRedirection, UpdateValue<bool?> NewKeyboardShortcutRedirection,
        UpdateValue<bool?> NewPrinterRedirection, UpdateValue<bool?> NewSerialPortRedirection, UpdateValue<bool?> NewLocationRedirection, UpdateValue<bool?> NewCameraRedirection,
        UpdateValue<bool?> NewDevicesRedirection, UpdateValue<bool?> NewDriveRedirection, UpdateValue<bool?> NewClipboardRedirection, UpdateValue<bool?> NewSmartCardRedirection,
        // Rdp - Experiance Section
        UpdateValue<RdpNetworkConnectionType?> NewNetworkConnectionType,
        UpdateValue<bool?> NewWallpaper, UpdateValue<bool?> NewFontSmoothing, UpdateValue<bool?> NewDesktopComposition, UpdateValue<bool?> NewFullWindowDrag, UpdateValue<bool?> NewMenuAnimations, UpdateValue<bool?> NewVisualStyles,
        UpdateValue<bool?> NewBitmapCaching, UpdateValue<bool?> NewAutoReconnect, UpdateValue<bool?> NewAutoDetectBandwidth, UpdateValue<bool?> NewCompression,
        // Rdp - Advanced Section
        UpdateValue<int?> NewConnectionKeepAliveIntervalInSeconds, UpdateValue<bool?> NewKeepAlive,
        UpdateValue<RdpKeepAliveMode?> NewKeepAliveMode, UpdateValue<int?> NewKeepAliveIntervalInSeconds, UpdateValue<RdpAuthenticationLevel?> NewAuthenticationLevel,
        UpdateValue<bool?> NewAutoLogin,
        UpdateValue<bool?> NewAutoSubmitLogin, UpdateValue<bool?> NewIgnoreCertificateErrors,
        UpdateValue<string> NewFingerprint, UpdateValue<bool?> NewAutoSwitchToRoot, UpdateValue<bool?> NewActivateFileBrowser,
        UpdateValue<UpdateAdditionalAppCredential> NewAdditionalAppCredential, UpdateValue<UpdateAdditionalAppCredential> NewPersonalAdditionalAppCredential,
        UpdateValue<string> NewIconFileId, UpdateValue<UpdateFileBrowserCredential> NewFileBrowserCredential, UpdateValue<UpdateFileBrowserCredential> NewPersonalFileBrowserCredential,
        UpdateValue<UpdateRdpGateway> NewGateway, UpdateValue<WebSessionMode?> NewWebSessionMode, UpdateValue<TOTPBehavior?> NewTOTPBehavior, UpdateValue<bool?> ShowConnectedEmployeesWarning)
    {
        // True when any user-specific credential is being changed. Shared credential fields never
        // count here. The six direct personal fields count as soon as HasValue is true. The
        // gateway's personal credential is only checked when GetNotNull yields a gateway update. A
        // new personal credential field must be added to this check, or changes to it will not be
        // reported.
        public bool HasPersonalUpdates() => NewPersonalCredential.HasValue || NewPersonalSshCredential.HasValue || NewPersonalVncCredential.HasValue || NewPersonalWebsiteCredential.HasValue || NewPersonalAdditionalAppCredential.HasValue || NewPersonalFileBrowserCredential.HasValue || (NewGateway.GetNotNull(out var updateGateway) && updateGateway.NewPersonalCredential.HasValue);
    }
}
