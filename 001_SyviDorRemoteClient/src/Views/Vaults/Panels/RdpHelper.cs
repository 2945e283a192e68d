/*
 * Translates the remote-desktop settings stored with a connection entry into the option enums of
 * the RoyalApps RDP control, and supplies the values a new entry starts with. Each Convert
 * overload is a pure one-to-one mapping chosen by its parameter type. The two gateway overloads
 * are meant to be used together: one picks the usage method and the other picks the profile usage
 * method. The helpers hold no state, so they can be called in any order.
 * IsInvalidParameterException lets a caller tell an invalid-argument failure coming from the
 * MSTSCLib COM layer apart from other ArgumentExceptions.
 */
using SyviDor.Remote.Client.Internal.Generated.Models;
using RoyalApps.Community.Rdp.WinForms.Configuration;
using ResizeBehavior = RoyalApps.Community.Rdp.WinForms.Configuration.ResizeBehavior;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;

using MSTSCLib;

public static class RdpHelper
{
    /// <summary>
    /// This is the standard E_INVALIDARG HRESULT. Its unsigned value is above int.MaxValue, so the
    /// unchecked cast keeps the bit pattern and stores it as a negative int, which can then be
    /// compared with Exception.HResult.
    /// </summary>
    private const int E_INVALIDARG = unchecked((int)0x80070057);

    /// <summary>
    /// None of these switch expressions has a discard arm. Any input not listed, such as an
    /// undefined integer cast to the enum, throws SwitchExpressionException at runtime. A new
    /// member added to a stored enum therefore needs a matching arm in its overload.
    /// </summary>
    public static ResizeBehavior Convert(RdpResizeBehavior input) => input switch
    {
        RdpResizeBehavior.ScrollBars => ResizeBehavior.Scrollbars,
        RdpResizeBehavior.Stretch => ResizeBehavior.SmartSizing,
        RdpResizeBehavior.SmartReconnect => ResizeBehavior.SmartReconnect
    };

    public static ColorDepth Convert(RdpColorDepth input) => input switch
    {
        RdpColorDepth.ColorDepth8Bpp => ColorDepth.ColorDepth8Bpp,
        RdpColorDepth.ColorDepth15Bpp => ColorDepth.ColorDepth15Bpp,
        RdpColorDepth.ColorDepth16Bpp => ColorDepth.ColorDepth16Bpp,
        RdpColorDepth.ColorDepth24Bpp => ColorDepth.ColorDepth24Bpp,
        RdpColorDepth.ColorDepth32Bpp => ColorDepth.ColorDepth32Bpp
    };

    public static AudioRedirectionMode Convert(RdpAudioRedirection input) => input switch
    {
        RdpAudioRedirection.PlayOnClient => AudioRedirectionMode.PlayOnClient,
        RdpAudioRedirection.PlayOnServer => AudioRedirectionMode.PlayOnServer,
        RdpAudioRedirection.DoNotPlay => AudioRedirectionMode.DoNotPlay
    };

    public static NetworkConnectionType Convert(RdpNetworkConnectionType input) => input switch
    {
        RdpNetworkConnectionType.Modem => NetworkConnectionType.Modem,
        RdpNetworkConnectionType.BroadbandLow => NetworkConnectionType.BroadbandLow,
        RdpNetworkConnectionType.Satellite => NetworkConnectionType.Satellite,
        RdpNetworkConnectionType.BroadbandHigh => NetworkConnectionType.BroadbandHigh,
        RdpNetworkConnectionType.WAN => NetworkConnectionType.WAN,
        RdpNetworkConnectionType.LAN => NetworkConnectionType.LAN,
        RdpNetworkConnectionType.AutoDetect => NetworkConnectionType.AutoDetect
    };

    public static KeepAliveMethod Convert(RdpKeepAliveMode input) => input switch
    {
        RdpKeepAliveMode.MouseJiggle => KeepAliveMethod.MouseJiggle,
        RdpKeepAliveMode.KeyInput => KeepAliveMethod.KeyInput
    };

    public static AudioQualityMode Convert(RdpAudioQuality input) => input switch
    {
        RdpAudioQuality.Dynamic => AudioQualityMode.Dynamic,
        RdpAudioQuality.Medium => AudioQualityMode.Medium,
        RdpAudioQuality.High => AudioQualityMode.High
    };

    public static AuthenticationLevel Convert(RdpAuthenticationLevel input) => input switch
    {
        RdpAuthenticationLevel.ServerAuthenticationRequired => AuthenticationLevel.ServerAuthenticationRequired,
        RdpAuthenticationLevel.PromptIfAuthenticationFails => AuthenticationLevel.PromptIfAuthenticationFails,
        RdpAuthenticationLevel.NoAuthenticationOfServer => AuthenticationLevel.NoAuthenticationOfServer
    };

    /// <summary>
    /// The bypass flag only matters for AlwaysUseSpecifiedGateway. For example,
    /// (AlwaysUseSpecifiedGateway, true) gives DetectAutomatically and (AlwaysUseSpecifiedGateway,
    /// false) gives AlwaysUseSpecifiedGateway. For DetectAutomatically and Never the flag is
    /// ignored.
    /// </summary>
    public static GatewayUsageMethod Convert(
        RdpGatewayUsage input,
        bool bypassGatewayOnLocalNetwork
    ) => input switch
    {
        RdpGatewayUsage.DetectAutomatically => GatewayUsageMethod.DetectAutomatically,
        RdpGatewayUsage.AlwaysUseSpecifiedGateway => bypassGatewayOnLocalNetwork
            ? GatewayUsageMethod.DetectAutomatically
            : GatewayUsageMethod.AlwaysUseSpecifiedGateway,
        RdpGatewayUsage.Never => GatewayUsageMethod.NeverUseSpecifiedGateway
    };

    /// <summary>
    /// This single-argument overload chooses the profile usage rather than the usage method. Only
    /// DetectAutomatically maps to Default, and both AlwaysUseSpecifiedGateway and Never map to
    /// Explicit, so it ignores the local-network bypass.
    /// </summary>
    public static GatewayProfileUsageMethod Convert(RdpGatewayUsage input) => input switch
    {
        RdpGatewayUsage.DetectAutomatically => GatewayProfileUsageMethod.Default,
        RdpGatewayUsage.AlwaysUseSpecifiedGateway => GatewayProfileUsageMethod.Explicit,
        RdpGatewayUsage.Never => GatewayProfileUsageMethod.Explicit
    };

    public static GatewayCredentialSource Convert(RdpGatewayCredentialSource input) => input switch
    {
        RdpGatewayCredentialSource.UsernameAndPassword => GatewayCredentialSource.UsernameAndPassword,
        RdpGatewayCredentialSource.SmartCard => GatewayCredentialSource.SmartCard,
        RdpGatewayCredentialSource.ChooseLater => GatewayCredentialSource.ChooseLater,
        RdpGatewayCredentialSource.AccessToken => GatewayCredentialSource.AccessToken
    };

    /// <summary>
    /// Both conditions must hold for a match. The HResult must equal E_INVALIDARG, and the stack
    /// trace must contain the literal text "MSTSCLib", which is what nameof produces. If the
    /// exception was never thrown, StackTrace is null and the null-conditional Contains yields
    /// null, so the comparison with true returns false. An ArgumentException with the same HResult
    /// raised outside MSTSCLib is not matched either.
    /// </summary>
    public static bool IsInvalidParameterException(ArgumentException exception) =>
        exception.HResult == E_INVALIDARG
        && exception.StackTrace?.Contains(nameof(MSTSCLib)) == true;

    /// <summary>
    /// Every member here is an expression-bodied property that returns a constant on each read.
    /// Nothing is cached or shared, so changing a value only affects entries created after the
    /// change.
    /// </summary>
    public static class Defaults
    {
        /// <summary>
        /// 3389 is the standard port for the Remote Desktop Protocol.
        /// </summary>
        public static int Port => 3389;
        public static bool ConnectToConsole => false;
        public static RdpResizeBehavior ResizeBehavior => RdpResizeBehavior.SmartReconnect;
        public static int DesktopWidth => 0;
        public static int DesktopHeight => 0;
        public static bool AutoScaling => true;
        public static int InitialScalingLevel => 100;
        public static RdpColorDepth ColorDepth => RdpColorDepth.ColorDepth32Bpp;
        public static RdpAudioRedirection AudioRedirection => RdpAudioRedirection.PlayOnClient;
        public static RdpAudioQuality AudioQuality => RdpAudioQuality.Dynamic;
        public static bool AudioCaptureRedirection => true;
        public static bool VideoPlaybackRedirection => true;
        public static bool KeyboardShortcutRedirection => true;
        public static bool PrinterRedirection => false;
        public static bool SerialPortRedirection => false;
        public static bool LocationRedirection => false;
        public static bool CameraRedirection => false;
        public static bool DevicesRedirection => false;
        public static bool DriveRedirection => false;
        public static bool ClipboardRedirection => true;
        public static bool SmartCardRedirection => false;
        public static RdpNetworkConnectionType NetworkConnectionType => RdpNetworkConnectionType.AutoDetect;
        public static bool Wallpaper => false;
        public static bool FontSmoothing => true;
        public static bool DesktopComposition => false;
        public static bool FullWindowDrag => false;
        public static bool MenuAnimations => false;
        public static bool VisualStyles => false;
        public static bool BitmapCaching => true;
        public static bool AutoReconnect => true;
        public static bool AutoDetectBandwidth => true;
        public static bool Compression => true;
        /// <summary>
        /// Keep-alive is off by default. The mode and interval below only describe what is used
        /// once an entry turns it on.
        /// </summary>
        public static bool KeepAlive => false;
        public static RdpKeepAliveMode KeepAliveMode => RdpKeepAliveMode.MouseJiggle;
        public static int KeepAliveInterval => 60;
        public static RdpAuthenticationLevel AuthenticationLevel => RdpAuthenticationLevel.PromptIfAuthenticationFails;
        public static RdpGatewayUsage GatewayUsage => RdpGatewayUsage.DetectAutomatically;
        public static RdpGatewayCredentialSource GatewayCredentialSource => RdpGatewayCredentialSource.ChooseLater;
        /// <summary>
        /// With the default GatewayUsage of DetectAutomatically, this flag has no effect on
        /// Convert. It changes the result only when an entry's usage is AlwaysUseSpecifiedGateway,
        /// which it then turns into DetectAutomatically.
        /// </summary>
        public static bool BypassGatewayOnLocalNetwork => true;
        public static bool GatewayCredentialSharing => false;
    }
}
