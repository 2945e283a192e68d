/*
 * Carries a request body made of optional fields and maps them to and from named keys for a Kiota
 * serializer. Each field is held in its own wrapper object. Reading starts with
 * CreateFromDiscriminatorValue, which returns an empty instance, and continues with
 * GetFieldDeserializers, whose per-key actions fill that same instance. Writing goes through
 * Serialize, which hands every property to the writer under the same key string. The two methods
 * share only the properties and the literal keys, so a key spelled differently in one of them
 * breaks the round trip for that one field and leaves the rest working.
 */
using Microsoft.Kiota.Abstractions.Serialization;
using System;
using System.Collections.Generic;
namespace SyviDor.Remote.Client.Internal.Generated.Models {
    /// <summary>
    /// Implements IParsable so Kiota can build, fill and write the object. It keeps no state beyond
    /// its auto-properties, which all start as null. Nothing here checks one property against
    /// another, so any mix can be set or left null. The Personal-prefixed credential properties
    /// reuse the types of the unprefixed ones (Rdp, Ssh, Vnc, Website, FileBrowser and
    /// AdditionalApp). The Supremo and TeamViewer credentials have no personal counterpart. Every
    /// property type is a wrapper whose own contents are handled by that type, never by this class.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Kiota", "1.0.0")]
    public class UpdateVaultItem : IParsable {
        /// <summary>Gets/Sets the NewAccessControlEntries property</summary>
        public AccessControlEntryListUpdateValue? NewAccessControlEntries { get; set; }
        /// <summary>Gets/Sets the NewActivateFileBrowser property</summary>
        public BooleanNullableUpdateValue? NewActivateFileBrowser { get; set; }
        /// <summary>Gets/Sets the NewAdditionalAppCredential property</summary>
        public UpdateAdditionalAppCredentialUpdateValue? NewAdditionalAppCredential { get; set; }
        /// <summary>Gets/Sets the NewAllowSingleSignOnUsingOSPrimaryAccount property</summary>
        public BooleanNullableUpdateValue? NewAllowSingleSignOnUsingOSPrimaryAccount { get; set; }
        /// <summary>Gets/Sets the NewAudioCaptureRedirection property</summary>
        public BooleanNullableUpdateValue? NewAudioCaptureRedirection { get; set; }
        /// <summary>Gets/Sets the NewAudioQuality property</summary>
        public RdpAudioQualityNullableUpdateValue? NewAudioQuality { get; set; }
        /// <summary>Gets/Sets the NewAudioRedirection property</summary>
        public RdpAudioRedirectionNullableUpdateValue? NewAudioRedirection { get; set; }
        /// <summary>Gets/Sets the NewAuthenticationLevel property</summary>
        public RdpAuthenticationLevelNullableUpdateValue? NewAuthenticationLevel { get; set; }
        /// <summary>Gets/Sets the NewAutoDetectBandwidth property</summary>
        public BooleanNullableUpdateValue? NewAutoDetectBandwidth { get; set; }
        /// <summary>Gets/Sets the NewAutoLogin property</summary>
        public BooleanNullableUpdateValue? NewAutoLogin { get; set; }
        /// <summary>Gets/Sets the NewAutoReconnect property</summary>
        public BooleanNullableUpdateValue? NewAutoReconnect { get; set; }
        /// <summary>Gets/Sets the NewAutoScaling property</summary>
        public BooleanNullableUpdateValue? NewAutoScaling { get; set; }
        /// <summary>Gets/Sets the NewAutoSubmitLogin property</summary>
        public BooleanNullableUpdateValue? NewAutoSubmitLogin { get; set; }
        /// <summary>Gets/Sets the NewAutoSwitchToRoot property</summary>
        public BooleanNullableUpdateValue? NewAutoSwitchToRoot { get; set; }
        /// <summary>Gets/Sets the NewBitmapCaching property</summary>
        public BooleanNullableUpdateValue? NewBitmapCaching { get; set; }
        /// <summary>Gets/Sets the NewBrowserType property</summary>
        public FileBrowserTypeNullableUpdateValue? NewBrowserType { get; set; }
        /// <summary>Gets/Sets the NewCameraRedirection property</summary>
        public BooleanNullableUpdateValue? NewCameraRedirection { get; set; }
        /// <summary>Gets/Sets the NewClipboardRedirection property</summary>
        public BooleanNullableUpdateValue? NewClipboardRedirection { get; set; }
        /// <summary>Gets/Sets the NewColorDepth property</summary>
        public RdpColorDepthNullableUpdateValue? NewColorDepth { get; set; }
        /// <summary>Gets/Sets the NewCompression property</summary>
        public BooleanNullableUpdateValue? NewCompression { get; set; }
        /// <summary>Gets/Sets the NewConnectionKeepAliveIntervalInSeconds property</summary>
        public Int32NullableUpdateValue? NewConnectionKeepAliveIntervalInSeconds { get; set; }
        /// <summary>Gets/Sets the NewConnectToConsole property</summary>
        public BooleanNullableUpdateValue? NewConnectToConsole { get; set; }
        /// <summary>Gets/Sets the NewCredential property</summary>
        public UpdateRdpCredentialUpdateValue? NewCredential { get; set; }
        /// <summary>Gets/Sets the NewDescription property</summary>
        public StringUpdateValue? NewDescription { get; set; }
        /// <summary>Gets/Sets the NewDesktopComposition property</summary>
        public BooleanNullableUpdateValue? NewDesktopComposition { get; set; }
        /// <summary>Gets/Sets the NewDesktopHeight property</summary>
        public Int32NullableUpdateValue? NewDesktopHeight { get; set; }
        /// <summary>Gets/Sets the NewDesktopWidth property</summary>
        public Int32NullableUpdateValue? NewDesktopWidth { get; set; }
        /// <summary>Gets/Sets the NewDevicesRedirection property</summary>
        public BooleanNullableUpdateValue? NewDevicesRedirection { get; set; }
        /// <summary>Gets/Sets the NewDriveRedirection property</summary>
        public BooleanNullableUpdateValue? NewDriveRedirection { get; set; }
        /// <summary>Gets/Sets the NewFileBrowserCredential property</summary>
        public UpdateFileBrowserCredentialUpdateValue? NewFileBrowserCredential { get; set; }
        /// <summary>Gets/Sets the NewFingerprint property</summary>
        public StringUpdateValue? NewFingerprint { get; set; }
        /// <summary>Gets/Sets the NewFontSmoothing property</summary>
        public BooleanNullableUpdateValue? NewFontSmoothing { get; set; }
        /// <summary>Gets/Sets the NewFullWindowDrag property</summary>
        public BooleanNullableUpdateValue? NewFullWindowDrag { get; set; }
        /// <summary>Gets/Sets the NewGateway property</summary>
        public UpdateRdpGatewayUpdateValue? NewGateway { get; set; }
        /// <summary>Gets/Sets the NewHost property</summary>
        public StringUpdateValue? NewHost { get; set; }
        /// <summary>Gets/Sets the NewIconFileId property</summary>
        public StringUpdateValue? NewIconFileId { get; set; }
        /// <summary>Gets/Sets the NewIgnoreCertificateErrors property</summary>
        public BooleanNullableUpdateValue? NewIgnoreCertificateErrors { get; set; }
        /// <summary>Gets/Sets the NewInitialScalingLevel property</summary>
        public Int32NullableUpdateValue? NewInitialScalingLevel { get; set; }
        /// <summary>Gets/Sets the NewKeepAlive property</summary>
        public BooleanNullableUpdateValue? NewKeepAlive { get; set; }
        /// <summary>Gets/Sets the NewKeepAliveIntervalInSeconds property</summary>
        public Int32NullableUpdateValue? NewKeepAliveIntervalInSeconds { get; set; }
        /// <summary>Gets/Sets the NewKeepAliveMode property</summary>
        public RdpKeepAliveModeNullableUpdateValue? NewKeepAliveMode { get; set; }
        /// <summary>Gets/Sets the NewKeyboardShortcutRedirection property</summary>
        public BooleanNullableUpdateValue? NewKeyboardShortcutRedirection { get; set; }
        /// <summary>Gets/Sets the NewLocationRedirection property</summary>
        public BooleanNullableUpdateValue? NewLocationRedirection { get; set; }
        /// <summary>Gets/Sets the NewMenuAnimations property</summary>
        public BooleanNullableUpdateValue? NewMenuAnimations { get; set; }
        /// <summary>Gets/Sets the NewName property</summary>
        public StringUpdateValue? NewName { get; set; }
        /// <summary>Gets/Sets the NewNetworkConnectionType property</summary>
        public RdpNetworkConnectionTypeNullableUpdateValue? NewNetworkConnectionType { get; set; }
        /// <summary>Gets/Sets the NewPersonalAdditionalAppCredential property</summary>
        public UpdateAdditionalAppCredentialUpdateValue? NewPersonalAdditionalAppCredential { get; set; }
        /// <summary>Gets/Sets the NewPersonalCredential property</summary>
        public UpdateRdpCredentialUpdateValue? NewPersonalCredential { get; set; }
        /// <summary>Gets/Sets the NewPersonalFileBrowserCredential property</summary>
        public UpdateFileBrowserCredentialUpdateValue? NewPersonalFileBrowserCredential { get; set; }
        /// <summary>Gets/Sets the NewPersonalSshCredential property</summary>
        public UpdateSshCredentialUpdateValue? NewPersonalSshCredential { get; set; }
        /// <summary>Gets/Sets the NewPersonalVncCredential property</summary>
        public UpdateVncCredentialUpdateValue? NewPersonalVncCredential { get; set; }
        /// <summary>Gets/Sets the NewPersonalWebsiteCredential property</summary>
        public UpdateWebsiteCredentialUpdateValue? NewPersonalWebsiteCredential { get; set; }
        /// <summary>Gets/Sets the NewPort property</summary>
        public Int32NullableUpdateValue? NewPort { get; set; }
        /// <summary>Gets/Sets the NewPrinterRedirection property</summary>
        public BooleanNullableUpdateValue? NewPrinterRedirection { get; set; }
        /// <summary>Gets/Sets the NewResizeBehavior property</summary>
        public RdpResizeBehaviorNullableUpdateValue? NewResizeBehavior { get; set; }
        /// <summary>Gets/Sets the NewSecurityProtocol property</summary>
        public FtpSecurityProtocolNullableUpdateValue? NewSecurityProtocol { get; set; }
        /// <summary>Gets/Sets the NewSerialPortRedirection property</summary>
        public BooleanNullableUpdateValue? NewSerialPortRedirection { get; set; }
        /// <summary>Gets/Sets the NewSmartCardRedirection property</summary>
        public BooleanNullableUpdateValue? NewSmartCardRedirection { get; set; }
        /// <summary>Gets/Sets the NewSshCredential property</summary>
        public UpdateSshCredentialUpdateValue? NewSshCredential { get; set; }
        /// <summary>Gets/Sets the NewSupremoCredential property</summary>
        public UpdateSupremoCredentialUpdateValue? NewSupremoCredential { get; set; }
        /// <summary>Gets/Sets the NewSupremoID property</summary>
        public StringUpdateValue? NewSupremoID { get; set; }
        /// <summary>Gets/Sets the NewTeamViewerCredential property</summary>
        public UpdateTeamViewerCredentialUpdateValue? NewTeamViewerCredential { get; set; }
        /// <summary>Gets/Sets the NewTeamViewerID property</summary>
        public StringUpdateValue? NewTeamViewerID { get; set; }
        /// <summary>Gets/Sets the NewTOTPBehavior property</summary>
        public TOTPBehaviorNullableUpdateValue? NewTOTPBehavior { get; set; }
        /// <summary>Gets/Sets the NewUrl property</summary>
        public StringUpdateValue? NewUrl { get; set; }
        /// <summary>Gets/Sets the NewUseCredentialsFromParentFolders property</summary>
        public BooleanNullableUpdateValue? NewUseCredentialsFromParentFolders { get; set; }
        /// <summary>Gets/Sets the NewVault property</summary>
        public UpdateVaultItemVaultUpdateValue? NewVault { get; set; }
        /// <summary>Gets/Sets the NewVaultFolderId property</summary>
        public StringUpdateValue? NewVaultFolderId { get; set; }
        /// <summary>Gets/Sets the NewVideoPlaybackRedirection property</summary>
        public BooleanNullableUpdateValue? NewVideoPlaybackRedirection { get; set; }
        /// <summary>Gets/Sets the NewVisualStyles property</summary>
        public BooleanNullableUpdateValue? NewVisualStyles { get; set; }
        /// <summary>Gets/Sets the NewVncCredential property</summary>
        public UpdateVncCredentialUpdateValue? NewVncCredential { get; set; }
        /// <summary>Gets/Sets the NewWallpaper property</summary>
        public BooleanNullableUpdateValue? NewWallpaper { get; set; }
        /// <summary>Gets/Sets the NewWebSessionMode property</summary>
        public WebSessionModeNullableUpdateValue? NewWebSessionMode { get; set; }
        /// <summary>Gets/Sets the NewWebsiteCredential property</summary>
        public UpdateWebsiteCredentialUpdateValue? NewWebsiteCredential { get; set; }
        /// <summary>Gets/Sets the ShowConnectedEmployeesWarning property</summary>
        public BooleanNullableUpdateValue? ShowConnectedEmployeesWarning { get; set; }
        /// <summary>
        /// Creates a new instance of the appropriate class based on discriminator value
        /// </summary>
        /// <param name="parseNode">The parse node to use to read the discriminator value and create the object</param>
        public static UpdateVaultItem CreateFromDiscriminatorValue(IParseNode parseNode) {
            // The parse node is only checked for null and is never read. No discriminator is
            // inspected, so a subclass can never be chosen here and every payload yields a plain
            // UpdateVaultItem. A null node throws ArgumentNullException before any object is
            // created.
            _ = parseNode ?? throw new ArgumentNullException(nameof(parseNode));
            // The new instance has every property null. Its properties are filled only afterwards,
            // by the actions GetFieldDeserializers returns, so any property whose action is never
            // run stays null.
            return new UpdateVaultItem();
        }
        /// <summary>
        /// The deserialization information for the current model
        /// </summary>
        public virtual IDictionary<string, Action<IParseNode>> GetFieldDeserializers() {
            // Builds a new dictionary and new closures on every call. Each closure captures this
            // instance, so the map only ever fills the object it was taken from and must not be
            // cached or shared across instances. The dictionary uses the default ordinal comparer,
            // so "newTOTPBehavior" and "newtotpBehavior" are different keys to it. The collection
            // initializer calls Add, so a repeated key in this list throws ArgumentException on
            // every call. Each action reads one child object with that wrapper type's own factory
            // and assigns it; if an action runs twice, the second value replaces the first. The
            // method is virtual, so a subclass can extend the map. No key outside this list has an
            // action, and the class has no property to keep unknown fields.
            return new Dictionary<string, Action<IParseNode>> {
                { "newAccessControlEntries", n => { NewAccessControlEntries = n.GetObjectValue<AccessControlEntryListUpdateValue>(AccessControlEntryListUpdateValue.CreateFromDiscriminatorValue); } },
                { "newActivateFileBrowser", n => { NewActivateFileBrowser = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newAdditionalAppCredential", n => { NewAdditionalAppCredential = n.GetObjectValue<UpdateAdditionalAppCredentialUpdateValue>(UpdateAdditionalAppCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newAllowSingleSignOnUsingOSPrimaryAccount", n => { NewAllowSingleSignOnUsingOSPrimaryAccount = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newAudioCaptureRedirection", n => { NewAudioCaptureRedirection = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newAudioQuality", n => { NewAudioQuality = n.GetObjectValue<RdpAudioQualityNullableUpdateValue>(RdpAudioQualityNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newAudioRedirection", n => { NewAudioRedirection = n.GetObjectValue<RdpAudioRedirectionNullableUpdateValue>(RdpAudioRedirectionNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newAuthenticationLevel", n => { NewAuthenticationLevel = n.GetObjectValue<RdpAuthenticationLevelNullableUpdateValue>(RdpAuthenticationLevelNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newAutoDetectBandwidth", n => { NewAutoDetectBandwidth = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newAutoLogin", n => { NewAutoLogin = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newAutoReconnect", n => { NewAutoReconnect = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newAutoScaling", n => { NewAutoScaling = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newAutoSubmitLogin", n => { NewAutoSubmitLogin = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newAutoSwitchToRoot", n => { NewAutoSwitchToRoot = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newBitmapCaching", n => { NewBitmapCaching = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newBrowserType", n => { NewBrowserType = n.GetObjectValue<FileBrowserTypeNullableUpdateValue>(FileBrowserTypeNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newCameraRedirection", n => { NewCameraRedirection = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newClipboardRedirection", n => { NewClipboardRedirection = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newColorDepth", n => { NewColorDepth = n.GetObjectValue<RdpColorDepthNullableUpdateValue>(RdpColorDepthNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newCompression", n => { NewCompression = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newConnectionKeepAliveIntervalInSeconds", n => { NewConnectionKeepAliveIntervalInSeconds = n.GetObjectValue<Int32NullableUpdateValue>(Int32NullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newConnectToConsole", n => { NewConnectToConsole = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newCredential", n => { NewCredential = n.GetObjectValue<UpdateRdpCredentialUpdateValue>(UpdateRdpCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newDescription", n => { NewDescription = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newDesktopComposition", n => { NewDesktopComposition = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newDesktopHeight", n => { NewDesktopHeight = n.GetObjectValue<Int32NullableUpdateValue>(Int32NullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newDesktopWidth", n => { NewDesktopWidth = n.GetObjectValue<Int32NullableUpdateValue>(Int32NullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newDevicesRedirection", n => { NewDevicesRedirection = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newDriveRedirection", n => { NewDriveRedirection = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newFileBrowserCredential", n => { NewFileBrowserCredential = n.GetObjectValue<UpdateFileBrowserCredentialUpdateValue>(UpdateFileBrowserCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newFingerprint", n => { NewFingerprint = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newFontSmoothing", n => { NewFontSmoothing = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newFullWindowDrag", n => { NewFullWindowDrag = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newGateway", n => { NewGateway = n.GetObjectValue<UpdateRdpGatewayUpdateValue>(UpdateRdpGatewayUpdateValue.CreateFromDiscriminatorValue); } },
                { "newHost", n => { NewHost = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newIconFileId", n => { NewIconFileId = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newIgnoreCertificateErrors", n => { NewIgnoreCertificateErrors = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newInitialScalingLevel", n => { NewInitialScalingLevel = n.GetObjectValue<Int32NullableUpdateValue>(Int32NullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newKeepAlive", n => { NewKeepAlive = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newKeepAliveIntervalInSeconds", n => { NewKeepAliveIntervalInSeconds = n.GetObjectValue<Int32NullableUpdateValue>(Int32NullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newKeepAliveMode", n => { NewKeepAliveMode = n.GetObjectValue<RdpKeepAliveModeNullableUpdateValue>(RdpKeepAliveModeNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newKeyboardShortcutRedirection", n => { NewKeyboardShortcutRedirection = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newLocationRedirection", n => { NewLocationRedirection = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newMenuAnimations", n => { NewMenuAnimations = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newName", n => { NewName = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newNetworkConnectionType", n => { NewNetworkConnectionType = n.GetObjectValue<RdpNetworkConnectionTypeNullableUpdateValue>(RdpNetworkConnectionTypeNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newPersonalAdditionalAppCredential", n => { NewPersonalAdditionalAppCredential = n.GetObjectValue<UpdateAdditionalAppCredentialUpdateValue>(UpdateAdditionalAppCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newPersonalCredential", n => { NewPersonalCredential = n.GetObjectValue<UpdateRdpCredentialUpdateValue>(UpdateRdpCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newPersonalFileBrowserCredential", n => { NewPersonalFileBrowserCredential = n.GetObjectValue<UpdateFileBrowserCredentialUpdateValue>(UpdateFileBrowserCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newPersonalSshCredential", n => { NewPersonalSshCredential = n.GetObjectValue<UpdateSshCredentialUpdateValue>(UpdateSshCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newPersonalVncCredential", n => { NewPersonalVncCredential = n.GetObjectValue<UpdateVncCredentialUpdateValue>(UpdateVncCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newPersonalWebsiteCredential", n => { NewPersonalWebsiteCredential = n.GetObjectValue<UpdateWebsiteCredentialUpdateValue>(UpdateWebsiteCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newPort", n => { NewPort = n.GetObjectValue<Int32NullableUpdateValue>(Int32NullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newPrinterRedirection", n => { NewPrinterRedirection = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newResizeBehavior", n => { NewResizeBehavior = n.GetObjectValue<RdpResizeBehaviorNullableUpdateValue>(RdpResizeBehaviorNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newSecurityProtocol", n => { NewSecurityProtocol = n.GetObjectValue<FtpSecurityProtocolNullableUpdateValue>(FtpSecurityProtocolNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newSerialPortRedirection", n => { NewSerialPortRedirection = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newSmartCardRedirection", n => { NewSmartCardRedirection = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newSshCredential", n => { NewSshCredential = n.GetObjectValue<UpdateSshCredentialUpdateValue>(UpdateSshCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newSupremoCredential", n => { NewSupremoCredential = n.GetObjectValue<UpdateSupremoCredentialUpdateValue>(UpdateSupremoCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newSupremoID", n => { NewSupremoID = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newTOTPBehavior", n => { NewTOTPBehavior = n.GetObjectValue<TOTPBehaviorNullableUpdateValue>(TOTPBehaviorNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newTeamViewerCredential", n => { NewTeamViewerCredential = n.GetObjectValue<UpdateTeamViewerCredentialUpdateValue>(UpdateTeamViewerCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newTeamViewerID", n => { NewTeamViewerID = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newUrl", n => { NewUrl = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newUseCredentialsFromParentFolders", n => { NewUseCredentialsFromParentFolders = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newVault", n => { NewVault = n.GetObjectValue<UpdateVaultItemVaultUpdateValue>(UpdateVaultItemVaultUpdateValue.CreateFromDiscriminatorValue); } },
                { "newVaultFolderId", n => { NewVaultFolderId = n.GetObjectValue<StringUpdateValue>(StringUpdateValue.CreateFromDiscriminatorValue); } },
                { "newVideoPlaybackRedirection", n => { NewVideoPlaybackRedirection = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newVisualStyles", n => { NewVisualStyles = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newVncCredential", n => { NewVncCredential = n.GetObjectValue<UpdateVncCredentialUpdateValue>(UpdateVncCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "newWallpaper", n => { NewWallpaper = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newWebSessionMode", n => { NewWebSessionMode = n.GetObjectValue<WebSessionModeNullableUpdateValue>(WebSessionModeNullableUpdateValue.CreateFromDiscriminatorValue); } },
                { "newWebsiteCredential", n => { NewWebsiteCredential = n.GetObjectValue<UpdateWebsiteCredentialUpdateValue>(UpdateWebsiteCredentialUpdateValue.CreateFromDiscriminatorValue); } },
                { "showConnectedEmployeesWarning", n => { ShowConnectedEmployeesWarning = n.GetObjectValue<BooleanNullableUpdateValue>(BooleanNullableUpdateValue.CreateFromDiscriminatorValue); } },
            };
        }
        /// <summary>
        /// Serializes information the current object
        /// </summary>
        /// <param name="writer">Serialization writer to use to serialize this model</param>
        public virtual void Serialize(ISerializationWriter writer) {
            // Throws ArgumentNullException for a null writer before any field is written, so a
            // missing writer produces no partial output.
            _ = writer ?? throw new ArgumentNullException(nameof(writer));
            // Every property is passed to the writer whether it is set or null; nothing here
            // filters nulls, so whether an unset field appears in the output depends only on the
            // writer implementation. Each key must match its entry in GetFieldDeserializers
            // exactly, or a value written here will not be read back into the same property. This
            // list value goes out as a single object through WriteObjectValue rather than as a
            // collection call, so the wrapper type decides how its entries are laid out.
            writer.WriteObjectValue<AccessControlEntryListUpdateValue>("newAccessControlEntries", NewAccessControlEntries);
            // This flag, the browser type further down and the file-browser credentials are
            // separate keys; setting one does not set or require any of the others.
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newActivateFileBrowser", NewActivateFileBrowser);
            // The shared additional-app credential and its personal counterpart further down have
            // the same type but different keys. A value placed in the wrong property is sent under
            // the other key without any error.
            writer.WriteObjectValue<UpdateAdditionalAppCredentialUpdateValue>("newAdditionalAppCredential", NewAdditionalAppCredential);
            // Each boolean option travels in its own wrapper object rather than as a bare bool.
            // Writing a wrapper and leaving the property null therefore give the writer two
            // different inputs for the same key.
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newAllowSingleSignOnUsingOSPrimaryAccount", NewAllowSingleSignOnUsingOSPrimaryAccount);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newAudioCaptureRedirection", NewAudioCaptureRedirection);
            // The audio quality, audio redirection and authentication level values are enum
            // wrappers. This method never looks inside them, so how the enum member is spelled on
            // the wire is up to each wrapper's own serialization.
            writer.WriteObjectValue<RdpAudioQualityNullableUpdateValue>("newAudioQuality", NewAudioQuality);
            writer.WriteObjectValue<RdpAudioRedirectionNullableUpdateValue>("newAudioRedirection", NewAudioRedirection);
            writer.WriteObjectValue<RdpAuthenticationLevelNullableUpdateValue>("newAuthenticationLevel", NewAuthenticationLevel);
            // The bandwidth, login, reconnect and scaling flags that follow are written one by one
            // in a fixed sequence. The position of a call changes only the key order in the
            // output, not which fields are sent.
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newAutoDetectBandwidth", NewAutoDetectBandwidth);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newAutoLogin", NewAutoLogin);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newAutoReconnect", NewAutoReconnect);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newAutoScaling", NewAutoScaling);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newAutoSubmitLogin", NewAutoSubmitLogin);
            // The flags around here are independent of each other. For example, setting
            // NewAutoLogin does not imply NewAutoSubmitLogin, and nothing checks that the two
            // agree.
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newAutoSwitchToRoot", NewAutoSwitchToRoot);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newBitmapCaching", NewBitmapCaching);
            // The browser-type enum wrapper is written alone; no link to NewActivateFileBrowser is
            // enforced here.
            writer.WriteObjectValue<FileBrowserTypeNullableUpdateValue>("newBrowserType", NewBrowserType);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newCameraRedirection", NewCameraRedirection);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newClipboardRedirection", NewClipboardRedirection);
            // Color depth is an enum wrapper, not a number of bits, so any numeric meaning lives
            // in that enum type.
            writer.WriteObjectValue<RdpColorDepthNullableUpdateValue>("newColorDepth", NewColorDepth);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newCompression", NewCompression);
            // Holds a connection keep-alive interval under a key of its own. It is distinct from
            // the interval written under "newKeepAliveIntervalInSeconds" further down, and a value
            // set on one is never copied to the other.
            writer.WriteObjectValue<Int32NullableUpdateValue>("newConnectionKeepAliveIntervalInSeconds", NewConnectionKeepAliveIntervalInSeconds);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newConnectToConsole", NewConnectToConsole);
            // The shared RDP credential uses the same type as NewPersonalCredential but a
            // different key. Both can be set in one request, and each is written independently.
            writer.WriteObjectValue<UpdateRdpCredentialUpdateValue>("newCredential", NewCredential);
            // String fields such as the description are wrapped too. No length or content check is
            // made here, so an empty or very long text passes through unchanged.
            writer.WriteObjectValue<StringUpdateValue>("newDescription", NewDescription);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newDesktopComposition", NewDesktopComposition);
            // Height and width are separate Int32 wrappers. Setting only one leaves the other
            // null, and zero or negative numbers are not rejected by this class.
            writer.WriteObjectValue<Int32NullableUpdateValue>("newDesktopHeight", NewDesktopHeight);
            writer.WriteObjectValue<Int32NullableUpdateValue>("newDesktopWidth", NewDesktopWidth);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newDevicesRedirection", NewDevicesRedirection);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newDriveRedirection", NewDriveRedirection);
            // The shared file-browser credential; its personal counterpart is written under
            // "newPersonalFileBrowserCredential" with the same type.
            writer.WriteObjectValue<UpdateFileBrowserCredentialUpdateValue>("newFileBrowserCredential", NewFileBrowserCredential);
            // The fingerprint string is forwarded as given. No format, length or hash-type check
            // happens in this class.
            writer.WriteObjectValue<StringUpdateValue>("newFingerprint", NewFingerprint);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newFontSmoothing", NewFontSmoothing);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newFullWindowDrag", NewFullWindowDrag);
            // The gateway settings form one nested wrapper, so all of them are replaced or left
            // together as a single object value.
            writer.WriteObjectValue<UpdateRdpGatewayUpdateValue>("newGateway", NewGateway);
            // Host and port are independent fields; a request can change the host while leaving
            // the port untouched, or the reverse.
            writer.WriteObjectValue<StringUpdateValue>("newHost", NewHost);
            writer.WriteObjectValue<StringUpdateValue>("newIconFileId", NewIconFileId);
            // This flag is written like every other boolean wrapper. Nothing here ties it to the
            // fingerprint or requires a confirmation before it is set.
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newIgnoreCertificateErrors", NewIgnoreCertificateErrors);
            // The scaling level is an unchecked Int32 wrapper. Any integer the wrapper holds,
            // including zero or a negative number, is written as is.
            writer.WriteObjectValue<Int32NullableUpdateValue>("newInitialScalingLevel", NewInitialScalingLevel);
            // The keep-alive switch, its interval and its mode are three separate keys. A request
            // may carry any subset of them, and this class does not check that they agree.
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newKeepAlive", NewKeepAlive);
            writer.WriteObjectValue<Int32NullableUpdateValue>("newKeepAliveIntervalInSeconds", NewKeepAliveIntervalInSeconds);
            // The keep-alive mode is an RDP enum wrapper, written independently of both interval
            // fields.
            writer.WriteObjectValue<RdpKeepAliveModeNullableUpdateValue>("newKeepAliveMode", NewKeepAliveMode);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newKeyboardShortcutRedirection", NewKeyboardShortcutRedirection);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newLocationRedirection", NewLocationRedirection);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newMenuAnimations", NewMenuAnimations);
            // The display name is a plain string wrapper; nothing here requires it to be non-empty
            // or unique within the vault.
            writer.WriteObjectValue<StringUpdateValue>("newName", NewName);
            // The network connection type is an RDP enum wrapper; it is not derived from
            // NewAutoDetectBandwidth.
            writer.WriteObjectValue<RdpNetworkConnectionTypeNullableUpdateValue>("newNetworkConnectionType", NewNetworkConnectionType);
            // The six Personal-prefixed credentials start here, each under its own key and each
            // reusing the type of its shared counterpart. Swapping a shared and a personal
            // property compiles without error and silently sends the value under the other key.
            writer.WriteObjectValue<UpdateAdditionalAppCredentialUpdateValue>("newPersonalAdditionalAppCredential", NewPersonalAdditionalAppCredential);
            writer.WriteObjectValue<UpdateRdpCredentialUpdateValue>("newPersonalCredential", NewPersonalCredential);
            writer.WriteObjectValue<UpdateFileBrowserCredentialUpdateValue>("newPersonalFileBrowserCredential", NewPersonalFileBrowserCredential);
            writer.WriteObjectValue<UpdateSshCredentialUpdateValue>("newPersonalSshCredential", NewPersonalSshCredential);
            writer.WriteObjectValue<UpdateVncCredentialUpdateValue>("newPersonalVncCredential", NewPersonalVncCredential);
            writer.WriteObjectValue<UpdateWebsiteCredentialUpdateValue>("newPersonalWebsiteCredential", NewPersonalWebsiteCredential);
            // The port is a plain Int32 wrapper with no range check, so a value outside the usual
            // 0 to 65535 range is still written.
            writer.WriteObjectValue<Int32NullableUpdateValue>("newPort", NewPort);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newPrinterRedirection", NewPrinterRedirection);
            // The resize behaviour is an RDP enum wrapper and is independent of NewAutoScaling and
            // the desktop size fields.
            writer.WriteObjectValue<RdpResizeBehaviorNullableUpdateValue>("newResizeBehavior", NewResizeBehavior);
            // The key is generic, but the type is an FTP security-protocol enum wrapper, so only
            // that enum's members can be carried here.
            writer.WriteObjectValue<FtpSecurityProtocolNullableUpdateValue>("newSecurityProtocol", NewSecurityProtocol);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newSerialPortRedirection", NewSerialPortRedirection);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newSmartCardRedirection", NewSmartCardRedirection);
            // The shared SSH credential; NewAutoSwitchToRoot and NewPersonalSshCredential are
            // separate keys and are not derived from it.
            writer.WriteObjectValue<UpdateSshCredentialUpdateValue>("newSshCredential", NewSshCredential);
            // Supremo has a credential and an ID but no personal credential variant, unlike the
            // RDP, SSH, VNC, website, file-browser and additional-app credentials.
            writer.WriteObjectValue<UpdateSupremoCredentialUpdateValue>("newSupremoCredential", NewSupremoCredential);
            // The ID is a free string wrapper; this class does not check its format or length.
            writer.WriteObjectValue<StringUpdateValue>("newSupremoID", NewSupremoID);
            // The TeamViewer credential and ID follow the same pattern as Supremo, with no
            // personal variant.
            writer.WriteObjectValue<UpdateTeamViewerCredentialUpdateValue>("newTeamViewerCredential", NewTeamViewerCredential);
            writer.WriteObjectValue<StringUpdateValue>("newTeamViewerID", NewTeamViewerID);
            // Here TOTP is written after the TeamViewer keys, while GetFieldDeserializers lists it
            // before them. Dictionary order has no effect on lookups, so only the output key order
            // differs.
            writer.WriteObjectValue<TOTPBehaviorNullableUpdateValue>("newTOTPBehavior", NewTOTPBehavior);
            // The URL is a plain string wrapper, not parsed or checked as a URI here.
            writer.WriteObjectValue<StringUpdateValue>("newUrl", NewUrl);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newUseCredentialsFromParentFolders", NewUseCredentialsFromParentFolders);
            // The target vault has a type of its own and is written apart from the folder id.
            // Moving an entry and choosing its folder are two separate fields that this class
            // never links.
            writer.WriteObjectValue<UpdateVaultItemVaultUpdateValue>("newVault", NewVault);
            // The folder id is an unchecked string wrapper. An id that belongs to a different
            // vault than NewVault is not detected here.
            writer.WriteObjectValue<StringUpdateValue>("newVaultFolderId", NewVaultFolderId);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newVideoPlaybackRedirection", NewVideoPlaybackRedirection);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newVisualStyles", NewVisualStyles);
            // The shared VNC credential; the personal one uses the same type under
            // "newPersonalVncCredential".
            writer.WriteObjectValue<UpdateVncCredentialUpdateValue>("newVncCredential", NewVncCredential);
            writer.WriteObjectValue<BooleanNullableUpdateValue>("newWallpaper", NewWallpaper);
            // The web session mode is an enum wrapper, written independently of the URL and the
            // website credentials.
            writer.WriteObjectValue<WebSessionModeNullableUpdateValue>("newWebSessionMode", NewWebSessionMode);
            // The shared website credential; NewPersonalWebsiteCredential carries the same type
            // under its own key.
            writer.WriteObjectValue<UpdateWebsiteCredentialUpdateValue>("newWebsiteCredential", NewWebsiteCredential);
            // The only key without the "new" prefix, written last. Renaming the property would not
            // change this string, which must still match its entry in GetFieldDeserializers.
            writer.WriteObjectValue<BooleanNullableUpdateValue>("showConnectedEmployeesWarning", ShowConnectedEmployeesWarning);
        }
    }
}
