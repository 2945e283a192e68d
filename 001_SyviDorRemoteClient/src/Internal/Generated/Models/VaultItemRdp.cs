/*
 * Maps a remote-desktop vault entry to and from the service's wire format. It covers host and
 * port, desktop size and scaling, colour depth, audio and device redirection switches, visual and
 * performance toggles, keep-alive settings, an optional gateway, a shared credential and personal
 * credentials, all on top of the inherited VaultItem fields. CreateFromDiscriminatorValue returns
 * an empty instance, the entries from GetFieldDeserializers fill it key by key, and Serialize
 * writes the base fields followed by these. Every property is nullable, and nothing here supplies
 * a default for a setting the input leaves out.
 */
using Microsoft.Kiota.Abstractions.Extensions;
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    // The class is partial, so members can be added in another file. The settings are plain
    // storage, with no validation or cross-field checks in this class.
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    #pragma warning disable CS1591
    public partial class VaultItemRdp : global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItem, IParsable 
    #pragma warning restore CS1591
    {
        /// <summary>The audioCaptureRedirection property</summary>
        public bool? AudioCaptureRedirection { get; set; }
        /// <summary>The audioQuality property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.RdpAudioQuality? AudioQuality { get; set; }
        /// <summary>The audioRedirection property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.RdpAudioRedirection? AudioRedirection { get; set; }
        /// <summary>The authenticationLevel property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.RdpAuthenticationLevel? AuthenticationLevel { get; set; }
        /// <summary>The autoDetectBandwidth property</summary>
        public bool? AutoDetectBandwidth { get; set; }
        /// <summary>The autoReconnect property</summary>
        public bool? AutoReconnect { get; set; }
        /// <summary>The autoScaling property</summary>
        public bool? AutoScaling { get; set; }
        /// <summary>The bitmapCaching property</summary>
        public bool? BitmapCaching { get; set; }
        /// <summary>The cameraRedirection property</summary>
        public bool? CameraRedirection { get; set; }
        /// <summary>The clipboardRedirection property</summary>
        public bool? ClipboardRedirection { get; set; }
        /// <summary>The colorDepth property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.RdpColorDepth? ColorDepth { get; set; }
        /// <summary>The compression property</summary>
        public bool? Compression { get; set; }
        /// <summary>The connectionKeepAliveIntervalInSeconds property</summary>
        public int? ConnectionKeepAliveIntervalInSeconds { get; set; }
        /// <summary>The connectToConsole property</summary>
        public bool? ConnectToConsole { get; set; }
        /// <summary>The credential property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.RdpCredential? Credential { get; set; }
        /// <summary>The desktopComposition property</summary>
        public bool? DesktopComposition { get; set; }
        /// <summary>The desktopHeight property</summary>
        public int? DesktopHeight { get; set; }
        /// <summary>The desktopWidth property</summary>
        public int? DesktopWidth { get; set; }
        /// <summary>The devicesRedirection property</summary>
        public bool? DevicesRedirection { get; set; }
        /// <summary>The driveRedirection property</summary>
        public bool? DriveRedirection { get; set; }
        /// <summary>The fontSmoothing property</summary>
        public bool? FontSmoothing { get; set; }
        /// <summary>The fullWindowDrag property</summary>
        public bool? FullWindowDrag { get; set; }
        /// <summary>The gateway property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGateway? Gateway { get; set; }
        /// <summary>The host property</summary>
        public string? Host { get; set; }
        /// <summary>The initialScalingLevel property</summary>
        public int? InitialScalingLevel { get; set; }
        /// <summary>The keepAlive property</summary>
        public bool? KeepAlive { get; set; }
        /// <summary>The keepAliveIntervalInSeconds property</summary>
        public int? KeepAliveIntervalInSeconds { get; set; }
        /// <summary>The keepAliveMode property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.RdpKeepAliveMode? KeepAliveMode { get; set; }
        /// <summary>The keyboardShortcutRedirection property</summary>
        public bool? KeyboardShortcutRedirection { get; set; }
        /// <summary>The locationRedirection property</summary>
        public bool? LocationRedirection { get; set; }
        /// <summary>The menuAnimations property</summary>
        public bool? MenuAnimations { get; set; }
        /// <summary>The networkConnectionType property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.RdpNetworkConnectionType? NetworkConnectionType { get; set; }
        /// <summary>The personalCredentials property</summary>
        public List<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeRdpCredential>? PersonalCredentials { get; set; }
        /// <summary>The port property</summary>
        public int? Port { get; set; }
        /// <summary>The printerRedirection property</summary>
        public bool? PrinterRedirection { get; set; }
        /// <summary>The resizeBehavior property</summary>
        public global::SyviDor.Remote.Client.Internal.Generated.Models.RdpResizeBehavior? ResizeBehavior { get; set; }
        /// <summary>The serialPortRedirection property</summary>
        public bool? SerialPortRedirection { get; set; }
        /// <summary>The smartCardRedirection property</summary>
        public bool? SmartCardRedirection { get; set; }
        /// <summary>The useCredentialsFromParentFolders property</summary>
        public bool? UseCredentialsFromParentFolders { get; set; }
        /// <summary>The videoPlaybackRedirection property</summary>
        public bool? VideoPlaybackRedirection { get; set; }
        /// <summary>The visualStyles property</summary>
        public bool? VisualStyles { get; set; }
        /// <summary>The wallpaper property</summary>
        public bool? Wallpaper { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <returns>A <see cref="global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdp"/></returns>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdp CreateFromDiscriminatorValue(IParseNode parseNode)
        {
            // A null node throws ArgumentNullException; any other node is ignored, so no subtype
            // is ever chosen here.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // This is a fresh instance with all settings null, and GetFieldDeserializers supplies
            // the values afterwards.
            return new global::SyviDor.Remote.Client.Internal.Generated.Models.VaultItemRdp();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        /// <returns>A IDictionary&lt;string, Action&lt;IParseNode&gt;&gt;</returns>
        public override IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            // Copies the base entries, then adds one lambda per wire key, each bound to this
            // instance, so the dictionary must be taken from the object being filled. The
            // initializer calls Add, so a key the base already has, such as "host", would throw
            // ArgumentException. Entries are matched by key, so "connectToConsole" can come before
            // "connectionKeepAliveIntervalInSeconds" here even though Serialize writes them the
            // other way round. When the personal-credentials read returns null,
            // PersonalCredentials stays null because of the ?. before AsList.
            return new Dictionary<string, Action<IParseNode>>(base.GetFieldDeserializers())
            {
                { "audioCaptureRedirection", n => { AudioCaptureRedirection = n.GetBoolValue(); } },
                { "audioQuality", n => { AudioQuality = n.GetEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpAudioQuality>(); } },
                { "audioRedirection", n => { AudioRedirection = n.GetEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpAudioRedirection>(); } },
                { "authenticationLevel", n => { AuthenticationLevel = n.GetEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpAuthenticationLevel>(); } },
                { "autoDetectBandwidth", n => { AutoDetectBandwidth = n.GetBoolValue(); } },
                { "autoReconnect", n => { AutoReconnect = n.GetBoolValue(); } },
                { "autoScaling", n => { AutoScaling = n.GetBoolValue(); } },
                { "bitmapCaching", n => { BitmapCaching = n.GetBoolValue(); } },
                { "cameraRedirection", n => { CameraRedirection = n.GetBoolValue(); } },
                { "clipboardRedirection", n => { ClipboardRedirection = n.GetBoolValue(); } },
                { "colorDepth", n => { ColorDepth = n.GetEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpColorDepth>(); } },
                { "compression", n => { Compression = n.GetBoolValue(); } },
                { "connectToConsole", n => { ConnectToConsole = n.GetBoolValue(); } },
                { "connectionKeepAliveIntervalInSeconds", n => { ConnectionKeepAliveIntervalInSeconds = n.GetIntValue(); } },
                { "credential", n => { Credential = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.RdpCredential.CreateFromDiscriminatorValue); } },
                { "desktopComposition", n => { DesktopComposition = n.GetBoolValue(); } },
                { "desktopHeight", n => { DesktopHeight = n.GetIntValue(); } },
                { "desktopWidth", n => { DesktopWidth = n.GetIntValue(); } },
                { "devicesRedirection", n => { DevicesRedirection = n.GetBoolValue(); } },
                { "driveRedirection", n => { DriveRedirection = n.GetBoolValue(); } },
                { "fontSmoothing", n => { FontSmoothing = n.GetBoolValue(); } },
                { "fullWindowDrag", n => { FullWindowDrag = n.GetBoolValue(); } },
                { "gateway", n => { Gateway = n.GetObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGateway>(global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGateway.CreateFromDiscriminatorValue); } },
                { "host", n => { Host = n.GetStringValue(); } },
                { "initialScalingLevel", n => { InitialScalingLevel = n.GetIntValue(); } },
                { "keepAlive", n => { KeepAlive = n.GetBoolValue(); } },
                { "keepAliveIntervalInSeconds", n => { KeepAliveIntervalInSeconds = n.GetIntValue(); } },
                { "keepAliveMode", n => { KeepAliveMode = n.GetEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpKeepAliveMode>(); } },
                { "keyboardShortcutRedirection", n => { KeyboardShortcutRedirection = n.GetBoolValue(); } },
                { "locationRedirection", n => { LocationRedirection = n.GetBoolValue(); } },
                { "menuAnimations", n => { MenuAnimations = n.GetBoolValue(); } },
                { "networkConnectionType", n => { NetworkConnectionType = n.GetEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpNetworkConnectionType>(); } },
                { "personalCredentials", n => { PersonalCredentials = n.GetCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeRdpCredential>(global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeRdpCredential.CreateFromDiscriminatorValue)?.AsList(); } },
                { "port", n => { Port = n.GetIntValue(); } },
                { "printerRedirection", n => { PrinterRedirection = n.GetBoolValue(); } },
                { "resizeBehavior", n => { ResizeBehavior = n.GetEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpResizeBehavior>(); } },
                { "serialPortRedirection", n => { SerialPortRedirection = n.GetBoolValue(); } },
                { "smartCardRedirection", n => { SmartCardRedirection = n.GetBoolValue(); } },
                { "useCredentialsFromParentFolders", n => { UseCredentialsFromParentFolders = n.GetBoolValue(); } },
                { "videoPlaybackRedirection", n => { VideoPlaybackRedirection = n.GetBoolValue(); } },
                { "visualStyles", n => { VisualStyles = n.GetBoolValue(); } },
                { "wallpaper", n => { Wallpaper = n.GetBoolValue(); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public override void Serialize(ISerializationWriter writer)
        {
            // A null writer throws before base.Serialize runs, so nothing is written.
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // The base fields go out first, and the keys below then follow in the order they are
            // written.
            base.Serialize(writer);
            // Audio capture is its own bool and is written apart from the audioRedirection enum
            // two lines down; neither implies the other here.
            writer.WriteBoolValue("audioCaptureRedirection", AudioCaptureRedirection);
            writer.WriteEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpAudioQuality>("audioQuality", AudioQuality);
            writer.WriteEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpAudioRedirection>("audioRedirection", AudioRedirection);
            // AuthenticationLevel is passed through as set, and nothing here checks it against the
            // credential or gateway.
            writer.WriteEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpAuthenticationLevel>("authenticationLevel", AuthenticationLevel);
            // Null and false are different values for these bools; the class never turns a null
            // into false before writing.
            writer.WriteBoolValue("autoDetectBandwidth", AutoDetectBandwidth);
            // AutoReconnect is only stored and sent, and no reconnect logic lives in this class.
            writer.WriteBoolValue("autoReconnect", AutoReconnect);
            writer.WriteBoolValue("autoScaling", AutoScaling);
            // Bitmap caching and compression are plain switches passed to the writer exactly as
            // set.
            writer.WriteBoolValue("bitmapCaching", BitmapCaching);
            writer.WriteBoolValue("cameraRedirection", CameraRedirection);
            writer.WriteBoolValue("clipboardRedirection", ClipboardRedirection);
            // ColorDepth is an RdpColorDepth enum rather than a bit count, so a depth is chosen by
            // enum member, not by number.
            writer.WriteEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpColorDepth>("colorDepth", ColorDepth);
            writer.WriteBoolValue("compression", Compression);
            // This interval is a separate key from keepAliveIntervalInSeconds further down, and
            // the two int properties are never compared or copied into each other.
            writer.WriteIntValue("connectionKeepAliveIntervalInSeconds", ConnectionKeepAliveIntervalInSeconds);
            writer.WriteBoolValue("connectToConsole", ConnectToConsole);
            // The shared credential is a nested RdpCredential object, while personal credentials
            // go out separately under "personalCredentials".
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpCredential>("credential", Credential);
            writer.WriteBoolValue("desktopComposition", DesktopComposition);
            // Height and width are separate nullable ints, so one can be set without the other,
            // and no range or aspect check is made.
            writer.WriteIntValue("desktopHeight", DesktopHeight);
            writer.WriteIntValue("desktopWidth", DesktopWidth);
            // Each redirection switch (devices, drive, printer, serial port, smart card, camera,
            // location, video playback) is a separate nullable bool, and setting one here does not
            // touch the others.
            writer.WriteBoolValue("devicesRedirection", DevicesRedirection);
            writer.WriteBoolValue("driveRedirection", DriveRedirection);
            writer.WriteBoolValue("fontSmoothing", FontSmoothing);
            writer.WriteBoolValue("fullWindowDrag", FullWindowDrag);
            // The gateway is an optional nested RdpGateway object, and a null Gateway is handed to
            // the writer as null.
            writer.WriteObjectValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpGateway>("gateway", Gateway);
            // Host is written as given; the class does not trim or parse it, or pair it with Port.
            writer.WriteStringValue("host", Host);
            // InitialScalingLevel is a plain int written unchanged, and it is independent of
            // AutoScaling.
            writer.WriteIntValue("initialScalingLevel", InitialScalingLevel);
            // KeepAlive, keepAliveIntervalInSeconds and keepAliveMode are three independent keys,
            // so an interval or mode is passed to the writer even when KeepAlive is false or null.
            writer.WriteBoolValue("keepAlive", KeepAlive);
            writer.WriteIntValue("keepAliveIntervalInSeconds", KeepAliveIntervalInSeconds);
            writer.WriteEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpKeepAliveMode>("keepAliveMode", KeepAliveMode);
            writer.WriteBoolValue("keyboardShortcutRedirection", KeyboardShortcutRedirection);
            writer.WriteBoolValue("locationRedirection", LocationRedirection);
            // Menu animations, visual styles, wallpaper, font smoothing, full window drag and
            // desktop composition each have their own key, and nothing groups them into one
            // setting.
            writer.WriteBoolValue("menuAnimations", MenuAnimations);
            // NetworkConnectionType is independent of autoDetectBandwidth written earlier, and
            // both are sent as set.
            writer.WriteEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpNetworkConnectionType>("networkConnectionType", NetworkConnectionType);
            // An empty list and a null list are distinct values here. Each element is an
            // EmployeeRdpCredential written through its own serialization.
            writer.WriteCollectionOfObjectValues<global::SyviDor.Remote.Client.Internal.Generated.Models.EmployeeRdpCredential>("personalCredentials", PersonalCredentials);
            // Port has no range check on either path, so any int, including 0 or a negative value,
            // is passed along.
            writer.WriteIntValue("port", Port);
            writer.WriteBoolValue("printerRedirection", PrinterRedirection);
            // ResizeBehavior is separate from autoScaling and the desktop size, and nothing here
            // reconciles them.
            writer.WriteEnumValue<global::SyviDor.Remote.Client.Internal.Generated.Models.RdpResizeBehavior>("resizeBehavior", ResizeBehavior);
            writer.WriteBoolValue("serialPortRedirection", SerialPortRedirection);
            writer.WriteBoolValue("smartCardRedirection", SmartCardRedirection);
            // The parent-folder flag is written alongside credential and personalCredentials, with
            // no rule in this class about which one wins.
            writer.WriteBoolValue("useCredentialsFromParentFolders", UseCredentialsFromParentFolders);
            writer.WriteBoolValue("videoPlaybackRedirection", VideoPlaybackRedirection);
            writer.WriteBoolValue("visualStyles", VisualStyles);
            // This is the last key. A new property needs an entry both here and in
            // GetFieldDeserializers under the same key string, or it is written but not read back,
            // or read and then dropped on the next write.
            writer.WriteBoolValue("wallpaper", Wallpaper);
        }
    }
}
