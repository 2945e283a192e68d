/*
 * Starting (and restarting) the RDP session: the credentials (with the effective gateway that the
 * server resolved) are fetched, the item's settings, or the RdpHelper defaults where it has none,
 * are mapped through RdpHelper.Convert onto the control's RdpConfiguration, and the control
 * connects. Settings that need the ActiveX client (gateway access token) are applied once it exists.
 */
using Microsoft.Extensions.Logging;
using RoyalApps.Community.Rdp.WinForms.Configuration;
using RoyalApps.Community.Rdp.WinForms.Controls;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Shared.Extensions;
using D = SyviDor.Remote.Client.Views.Vaults.Panels.RdpHelper.Defaults;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;

public partial class RdpConnectionPanelViewModel
{
    private async Task StartConnection()
    {
        await UpdateStatus(PanelStatusType.Connecting);
        try
        {
            var credentials = await GetVaultItemCredentials(_args.VaultItem);
            Configure(View.RdpControl, _args.VaultItem, credentials);
            View.RdpControl.Connect();
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Starting the RDP connection to {Host} failed", _args.VaultItem?.Host ?? _args.Host);
            await UpdateStatus(PanelStatusType.Error, e.GetFullMessage());
        }
    }

    private void Configure(RdpControl control, VaultItemRdp? item, VaultItemRdpCredentials credentials)
    {
        var c = control.RdpConfiguration;
        c.Server = item?.Host ?? _args.Host;
        c.Port = item?.Port ?? D.Port;
        c.Credentials.Domain = credentials.Domain;
        c.Credentials.Username = credentials.Username;
        c.Credentials.Password = credentials.Password is null ? null : new SensitiveString(credentials.Password);
        c.ConnectToConsole = item?.ConnectToConsole ?? D.ConnectToConsole;

        ResizeBehavior = item?.ResizeBehavior ?? D.ResizeBehavior;
        control.SetResizeBehavior(RdpHelper.Convert(ResizeBehavior));
        c.DesktopWidth = item?.DesktopWidth ?? D.DesktopWidth;
        c.DesktopHeight = item?.DesktopHeight ?? D.DesktopHeight;
        c.AutoScaling = item?.AutoScaling ?? D.AutoScaling;
        c.InitialScalingLevel = item?.InitialScalingLevel ?? D.InitialScalingLevel;
        c.ColorDepth = RdpHelper.Convert(item?.ColorDepth ?? D.ColorDepth);

        c.AudioRedirectionMode = RdpHelper.Convert(item?.AudioRedirection ?? D.AudioRedirection);
        c.AudioQualityMode = RdpHelper.Convert(item?.AudioQuality ?? D.AudioQuality);
        c.AudioCaptureRedirection = item?.AudioCaptureRedirection ?? D.AudioCaptureRedirection;
        c.VideoPlaybackRedirection = item?.VideoPlaybackRedirection ?? D.VideoPlaybackRedirection;
        KeyboardShortcutRedirection = item?.KeyboardShortcutRedirection ?? D.KeyboardShortcutRedirection;
        c.KeyboardShortcutRedirection = KeyboardShortcutRedirection;
        c.PrinterRedirection = item?.PrinterRedirection ?? D.PrinterRedirection;
        c.SerialPortRedirection = item?.SerialPortRedirection ?? D.SerialPortRedirection;
        c.LocationRedirection = item?.LocationRedirection ?? D.LocationRedirection;
        c.CameraRedirection = item?.CameraRedirection ?? D.CameraRedirection;
        c.DevicesRedirection = item?.DevicesRedirection ?? D.DevicesRedirection;
        c.ClipboardRedirection = item?.ClipboardRedirection ?? D.ClipboardRedirection;
        c.SmartCardRedirection = item?.SmartCardRedirection ?? D.SmartCardRedirection;
        var drives = GetDriveRedirectionDriveLetters(item);
        c.DriveRedirection = (item?.DriveRedirection ?? D.DriveRedirection) && !string.IsNullOrEmpty(drives);
        c.DrivesToRedirect = drives;

        c.NetworkConnectionType = RdpHelper.Convert(item?.NetworkConnectionType ?? D.NetworkConnectionType);
        c.Wallpaper = item?.Wallpaper ?? D.Wallpaper;
        c.FontSmoothing = item?.FontSmoothing ?? D.FontSmoothing;
        c.DesktopComposition = item?.DesktopComposition ?? D.DesktopComposition;
        c.FullWindowDrag = item?.FullWindowDrag ?? D.FullWindowDrag;
        c.MenuAnimations = item?.MenuAnimations ?? D.MenuAnimations;
        c.VisualStyles = item?.VisualStyles ?? D.VisualStyles;
        c.BitmapCaching = item?.BitmapCaching ?? D.BitmapCaching;
        c.AutoReconnect = item?.AutoReconnect ?? D.AutoReconnect;
        c.AutoDetectBandwidth = item?.AutoDetectBandwidth ?? D.AutoDetectBandwidth;
        c.Compression = item?.Compression ?? D.Compression;

        c.KeepAlive = item?.KeepAlive ?? D.KeepAlive;
        c.KeepAliveMethod = RdpHelper.Convert(item?.KeepAliveMode ?? D.KeepAliveMode);
        c.KeepAliveInterval = item?.KeepAliveIntervalInSeconds ?? D.KeepAliveInterval;
        c.AuthenticationLevel = RdpHelper.Convert(item?.AuthenticationLevel ?? D.AuthenticationLevel);

        var gatewayUsage = credentials.GatewayUsage ?? D.GatewayUsage;
        c.GatewayHostname = credentials.GatewayHost;
        c.GatewayUsageMethod = RdpHelper.Convert(gatewayUsage, credentials.GatewayBypassOnLocalNetwork ?? D.BypassGatewayOnLocalNetwork);
        c.GatewayProfileUsageMethod = RdpHelper.Convert(gatewayUsage);
        c.GatewayCredentialSource = RdpHelper.Convert(credentials.GatewayCredentialSource ?? D.GatewayCredentialSource);
        c.GatewayCredentialSharing = credentials.GatewayCredentialSharing ?? D.GatewayCredentialSharing;
        c.GatewayDomain = credentials.GatewayDomain;
        c.GatewayUsername = credentials.GatewayUsername;
        c.GatewayPassword = credentials.GatewayPassword is null ? null : new SensitiveString(credentials.GatewayPassword);
        if (credentials.GatewayAccessToken is { } accessToken)
            control.OnRdpClientConfigured(() => control.TrySetGatewayAccessToken(accessToken, _logger));
    }
}
