// Stand-in for RoyalApps.Community.Rdp.WinForms and its MSTSCLib/AxMSTSCLib interop (not served here):
// only the members this client calls. There is no RDP ActiveX client: RdpClient stays null and Connect throws.
using System.Windows.Forms;
using MSTSCLib;
using RoyalApps.Community.Rdp.WinForms.Configuration;
using RoyalApps.Community.Rdp.WinForms.Interfaces;

namespace RoyalApps.Community.Rdp.WinForms.Configuration
{
    public enum ResizeBehavior { Scrollbars, SmartSizing, SmartReconnect }
    public enum ColorDepth { ColorDepth8Bpp, ColorDepth15Bpp, ColorDepth16Bpp, ColorDepth24Bpp, ColorDepth32Bpp }
    public enum AudioRedirectionMode { PlayOnClient, PlayOnServer, DoNotPlay }
    public enum AudioQualityMode { Dynamic, Medium, High }
    public enum NetworkConnectionType { Modem, BroadbandLow, Satellite, BroadbandHigh, WAN, LAN, AutoDetect }
    public enum KeepAliveMethod { MouseJiggle, KeyInput }
    public enum AuthenticationLevel { NoAuthenticationOfServer, ServerAuthenticationRequired, PromptIfAuthenticationFails }
    public enum GatewayUsageMethod { NeverUseSpecifiedGateway, AlwaysUseSpecifiedGateway, DetectAutomatically }
    public enum GatewayProfileUsageMethod { Default, Explicit }
    public enum GatewayCredentialSource { UsernameAndPassword, SmartCard, ChooseLater, AccessToken }

    public class SensitiveString(string value) { public string GetValue() => value; }

    public class CredentialConfiguration
    {
        public string Username { get; set; }
        public string Domain { get; set; }
        public SensitiveString Password { get; set; }
    }

    public class RdpClientConfiguration
    {
        public string Server { get; set; }
        public int Port { get; set; } = 3389;
        public CredentialConfiguration Credentials { get; } = new();
        public ResizeBehavior ResizeBehavior { get; set; } = ResizeBehavior.SmartReconnect;
        public ColorDepth ColorDepth { get; set; } = ColorDepth.ColorDepth32Bpp;
        public AudioRedirectionMode AudioRedirectionMode { get; set; }
        public AudioQualityMode AudioQualityMode { get; set; }
        public NetworkConnectionType NetworkConnectionType { get; set; } = NetworkConnectionType.AutoDetect;
        public KeepAliveMethod KeepAliveMethod { get; set; }
        public AuthenticationLevel AuthenticationLevel { get; set; } = AuthenticationLevel.PromptIfAuthenticationFails;
        public GatewayUsageMethod GatewayUsageMethod { get; set; }
        public GatewayProfileUsageMethod GatewayProfileUsageMethod { get; set; }
        public GatewayCredentialSource GatewayCredentialSource { get; set; }
        public bool ConnectToConsole { get; set; }
        public bool AutoScaling { get; set; }
        public bool AudioCaptureRedirection { get; set; }
        public bool VideoPlaybackRedirection { get; set; }
        public bool KeyboardShortcutRedirection { get; set; }
        public bool PrinterRedirection { get; set; }
        public bool SerialPortRedirection { get; set; }
        public bool LocationRedirection { get; set; }
        public bool CameraRedirection { get; set; }
        public bool DevicesRedirection { get; set; }
        public bool ClipboardRedirection { get; set; }
        public bool SmartCardRedirection { get; set; }
        public bool DriveRedirection { get; set; }
        public bool Wallpaper { get; set; }
        public bool FontSmoothing { get; set; }
        public bool DesktopComposition { get; set; }
        public bool FullWindowDrag { get; set; }
        public bool MenuAnimations { get; set; }
        public bool VisualStyles { get; set; }
        public bool BitmapCaching { get; set; }
        public bool AutoReconnect { get; set; }
        public bool AutoDetectBandwidth { get; set; }
        public bool Compression { get; set; }
        public bool KeepAlive { get; set; }
        public bool GatewayCredentialSharing { get; set; }
        public int DesktopWidth { get; set; }
        public int DesktopHeight { get; set; }
        public int InitialScalingLevel { get; set; }
        public int KeepAliveInterval { get; set; }
        public string DrivesToRedirect { get; set; }
        public string GatewayHostname { get; set; }
        public string GatewayDomain { get; set; }
        public string GatewayUsername { get; set; }
        public SensitiveString GatewayPassword { get; set; }
    }
}

namespace RoyalApps.Community.Rdp.WinForms.Interfaces
{
    public interface IRdpClient
    {
        nint Handle { get; }
        int KeyboardHookMode { get; set; }
        bool FullScreen { get; set; }
        void SendRemoteAction(RemoteSessionActionType action);
        object GetOcx();
    }
}

namespace RoyalApps.Community.Rdp.WinForms.Controls
{
    public class ConnectedEventArgs : EventArgs;

    public class DisconnectedEventArgs : EventArgs
    {
        public int DisconnectCode { get; init; }
        public string Description { get; init; }
        public bool UserInitiated { get; init; }
    }

    public class RdpControl : UserControl
    {
        public RdpClientConfiguration RdpConfiguration { get; } = new();
        public IRdpClient RdpClient { get; }
        public event EventHandler<ConnectedEventArgs> OnConnected;
        public event EventHandler<DisconnectedEventArgs> OnDisconnected;
        public event EventHandler OnClientAreaClicked;
        public event EventHandler OnRequestContainerMinimize;
        public event EventHandler OnRequestLeaveFullScreen;
        public event EventHandler<AxMSTSCLib.IMsTscAxEvents_OnConfirmCloseEvent> OnConfirmClose;
        public event EventHandler RdpClientConfigured;

        public void Connect() => throw new NotSupportedException("The RDP ActiveX client is not available in this build.");
        public void Disconnect() { }
        public void SetResizeBehavior(ResizeBehavior resizeBehavior) => RdpConfiguration.ResizeBehavior = resizeBehavior;
        public void UpdateClientSize() { }
        public void ZoomIn() { }
        public void ZoomOut() { }
        public void FocusRdpClient() => Focus();
        public void ResetKeyboardBuffer() { }
    }
}

namespace MSTSCLib
{
    public enum RemoteSessionActionType { RemoteSessionActionStartScreen, RemoteSessionActionAppSwitch }
    public enum ExtendedDisconnectReasonCode { exDiscReasonReplacedByOtherConnection, exDiscReasonServerReboot }

    public interface IMsRdpExtendedSettings
    {
        void set_Property(string bstrPropertyName, ref object pValue);
    }

    public class TransportSettings
    {
        public string GatewayEncryptedAuthCookie { get; set; }
        public uint GatewayEncryptedAuthCookieSize { get; set; }
    }
}

namespace AxMSTSCLib
{
    public class IMsTscAxEvents_OnConfirmCloseEvent : EventArgs { public bool pfAllowClose { get; set; } }

    public class AxMsRdpClient7NotSafeForScripting { public MSTSCLib.TransportSettings TransportSettings3 { get; } = new(); }
}
