/*
 * Exposes interface strings as static read-only properties of Texts, each of which passes one
 * string key to GetResourceString and returns that call's result unchanged. Each getter's key
 * literal equals the property's own name, so the C# identifier and the resource entry name must be
 * kept identical by hand: renaming a property through a refactoring tool leaves the old literal in
 * place, and editing only the literal breaks the match with the property name. Nothing is cached
 * between reads. Every access performs a fresh lookup, so whatever GetResourceString decides,
 * including how it treats an absent key, applies on every read.
 */
namespace SyviDor.Remote.Client.Resources.Localization {
    
    
    internal static partial class Texts {
        /// <summary>
        /// Keys are named as view prefix, underscore, element name, and sometimes a further
        /// underscore plus an option name, as in RemoteDesktopGatewayPageView_GatewayUsage_Never.
        /// This first group holds the RemoteDesktopExperiencePageView entries. When adding a key,
        /// place it inside the block of its prefix so the grouping by view stays intact, and make
        /// sure a resource entry with exactly the same name exists.
        /// </summary>
        public static string RemoteDesktopExperiencePageView_MenuAnimations { get { return GetResourceString("RemoteDesktopExperiencePageView_MenuAnimations"); } }
        public static string RemoteDesktopExperiencePageView_ShowWindowContents { get { return GetResourceString("RemoteDesktopExperiencePageView_ShowWindowContents"); } }
        public static string RemoteDesktopExperiencePageView_Title { get { return GetResourceString("RemoteDesktopExperiencePageView_Title"); } }
        public static string RemoteDesktopExperiencePageView_VisualStyles { get { return GetResourceString("RemoteDesktopExperiencePageView_VisualStyles"); } }
        public static string RemoteDesktopExperiencePageView_Wallpaper { get { return GetResourceString("RemoteDesktopExperiencePageView_Wallpaper"); } }
        /// <summary>
        /// Entries for RemoteDesktopExtraPageView begin here. Because each property is an
        /// independent getter with its own literal, removing one entry affects only code that
        /// references that property. Removal fails at compile time wherever the property is still
        /// used, which is the quickest way to find its callers.
        /// </summary>
        public static string RemoteDesktopExtraPageView_AuthenticationLevel { get { return GetResourceString("RemoteDesktopExtraPageView_AuthenticationLevel"); } }
        /// <summary>
        /// These three entries extend the AuthenticationLevel key with an option suffix (NoAuth,
        /// Prompt, Required). Each is its own key and is looked up separately, so every option
        /// needs its own resource entry. A new option needs a new property here plus a matching
        /// entry.
        /// </summary>
        public static string RemoteDesktopExtraPageView_AuthenticationLevel_NoAuth { get { return GetResourceString("RemoteDesktopExtraPageView_AuthenticationLevel_NoAuth"); } }
        public static string RemoteDesktopExtraPageView_AuthenticationLevel_Prompt { get { return GetResourceString("RemoteDesktopExtraPageView_AuthenticationLevel_Prompt"); } }
        public static string RemoteDesktopExtraPageView_AuthenticationLevel_Required { get { return GetResourceString("RemoteDesktopExtraPageView_AuthenticationLevel_Required"); } }
        public static string RemoteDesktopExtraPageView_AutoBandwidth { get { return GetResourceString("RemoteDesktopExtraPageView_AutoBandwidth"); } }
        public static string RemoteDesktopExtraPageView_AutoReconnect { get { return GetResourceString("RemoteDesktopExtraPageView_AutoReconnect"); } }
        public static string RemoteDesktopExtraPageView_Compression { get { return GetResourceString("RemoteDesktopExtraPageView_Compression"); } }
        public static string RemoteDesktopExtraPageView_Connection { get { return GetResourceString("RemoteDesktopExtraPageView_Connection"); } }
        /// <summary>
        /// Two parallel families share the suffixes Every, NullText and Seconds:
        /// ConnectionKeepAlive_* here and KeepAlive_* a few lines below. They resolve to different
        /// keys, so editing the text behind one family leaves the other unchanged. Binding a
        /// control to the wrong family compiles without complaint, because both return plain
        /// strings.
        /// </summary>
        public static string RemoteDesktopExtraPageView_ConnectionKeepAlive_Every { get { return GetResourceString("RemoteDesktopExtraPageView_ConnectionKeepAlive_Every"); } }
        public static string RemoteDesktopExtraPageView_ConnectionKeepAlive_NullText { get { return GetResourceString("RemoteDesktopExtraPageView_ConnectionKeepAlive_NullText"); } }
        public static string RemoteDesktopExtraPageView_ConnectionKeepAlive_Seconds { get { return GetResourceString("RemoteDesktopExtraPageView_ConnectionKeepAlive_Seconds"); } }
        /// <summary>
        /// Console sits between the ConnectionKeepAlive_* and KeepAlive_* entries. The order
        /// follows the key text itself, so a new key should go where its name sorts.
        /// </summary>
        public static string RemoteDesktopExtraPageView_Console { get { return GetResourceString("RemoteDesktopExtraPageView_Console"); } }
        public static string RemoteDesktopExtraPageView_KeepAlive { get { return GetResourceString("RemoteDesktopExtraPageView_KeepAlive"); } }
        public static string RemoteDesktopExtraPageView_KeepAlive_Every { get { return GetResourceString("RemoteDesktopExtraPageView_KeepAlive_Every"); } }
        public static string RemoteDesktopExtraPageView_KeepAlive_Mode { get { return GetResourceString("RemoteDesktopExtraPageView_KeepAlive_Mode"); } }
        /// <summary>
        /// The Mode option entries KeyInput and MouseJiggle extend KeepAlive_Mode the same way the
        /// authentication options extend AuthenticationLevel. Each read calls GetResourceString
        /// anew, for example
        /// GetResourceString("RemoteDesktopExtraPageView_KeepAlive_Mode_MouseJiggle").
        /// </summary>
        public static string RemoteDesktopExtraPageView_KeepAlive_Mode_KeyInput { get { return GetResourceString("RemoteDesktopExtraPageView_KeepAlive_Mode_KeyInput"); } }
        public static string RemoteDesktopExtraPageView_KeepAlive_Mode_MouseJiggle { get { return GetResourceString("RemoteDesktopExtraPageView_KeepAlive_Mode_MouseJiggle"); } }
        public static string RemoteDesktopExtraPageView_KeepAlive_NullText { get { return GetResourceString("RemoteDesktopExtraPageView_KeepAlive_NullText"); } }
        public static string RemoteDesktopExtraPageView_KeepAlive_Seconds { get { return GetResourceString("RemoteDesktopExtraPageView_KeepAlive_Seconds"); } }
        /// <summary>
        /// KeepAlive_Title is a separate key from the page-level RemoteDesktopExtraPageView_Title
        /// on the next line. The two texts can therefore differ independently.
        /// </summary>
        public static string RemoteDesktopExtraPageView_KeepAlive_Title { get { return GetResourceString("RemoteDesktopExtraPageView_KeepAlive_Title"); } }
        public static string RemoteDesktopExtraPageView_Title { get { return GetResourceString("RemoteDesktopExtraPageView_Title"); } }
        /// <summary>
        /// Entries for RemoteDesktopGatewayPageView begin here. As everywhere in Texts, the getter
        /// holds no logic beyond the lookup, so any behaviour for empty or absent resource values
        /// comes solely from GetResourceString.
        /// </summary>
        public static string RemoteDesktopGatewayPageView_BypassGatewayOnLocalNetwork { get { return GetResourceString("RemoteDesktopGatewayPageView_BypassGatewayOnLocalNetwork"); } }
        public static string RemoteDesktopGatewayPageView_Credentials { get { return GetResourceString("RemoteDesktopGatewayPageView_Credentials"); } }
        public static string RemoteDesktopGatewayPageView_GatewayAccessToken { get { return GetResourceString("RemoteDesktopGatewayPageView_GatewayAccessToken"); } }
        public static string RemoteDesktopGatewayPageView_GatewayCredentialSharing { get { return GetResourceString("RemoteDesktopGatewayPageView_GatewayCredentialSharing"); } }
        public static string RemoteDesktopGatewayPageView_GatewayCredentialSource { get { return GetResourceString("RemoteDesktopGatewayPageView_GatewayCredentialSource"); } }
        /// <summary>
        /// Four credential source options follow (AccessToken, ChooseLater, SmartCard,
        /// UsernameAndPassword), each extending the GatewayCredentialSource key. They are listed
        /// alphabetically by suffix, not in any order a selector might display. Nothing here fixes
        /// the order in which a caller presents them.
        /// </summary>
        public static string RemoteDesktopGatewayPageView_GatewayCredentialSource_AccessToken { get { return GetResourceString("RemoteDesktopGatewayPageView_GatewayCredentialSource_AccessToken"); } }
        public static string RemoteDesktopGatewayPageView_GatewayCredentialSource_ChooseLater { get { return GetResourceString("RemoteDesktopGatewayPageView_GatewayCredentialSource_ChooseLater"); } }
        public static string RemoteDesktopGatewayPageView_GatewayCredentialSource_SmartCard { get { return GetResourceString("RemoteDesktopGatewayPageView_GatewayCredentialSource_SmartCard"); } }
        public static string RemoteDesktopGatewayPageView_GatewayCredentialSource_UsernameAndPassword { get { return GetResourceString("RemoteDesktopGatewayPageView_GatewayCredentialSource_UsernameAndPassword"); } }
        public static string RemoteDesktopGatewayPageView_GatewayHost { get { return GetResourceString("RemoteDesktopGatewayPageView_GatewayHost"); } }
        public static string RemoteDesktopGatewayPageView_GatewayUsage { get { return GetResourceString("RemoteDesktopGatewayPageView_GatewayUsage"); } }
        /// <summary>
        /// These three GatewayUsage options mirror the GatewayCredentialSource options above: a
        /// shared key stem plus one suffix per option. Reading GatewayUsage_DetectAutomatically,
        /// for instance, resolves the single key
        /// RemoteDesktopGatewayPageView_GatewayUsage_DetectAutomatically.
        /// </summary>
        public static string RemoteDesktopGatewayPageView_GatewayUsage_AlwaysUseSpecifiedGateway { get { return GetResourceString("RemoteDesktopGatewayPageView_GatewayUsage_AlwaysUseSpecifiedGateway"); } }
        public static string RemoteDesktopGatewayPageView_GatewayUsage_DetectAutomatically { get { return GetResourceString("RemoteDesktopGatewayPageView_GatewayUsage_DetectAutomatically"); } }
        public static string RemoteDesktopGatewayPageView_GatewayUsage_Never { get { return GetResourceString("RemoteDesktopGatewayPageView_GatewayUsage_Never"); } }
        public static string RemoteDesktopGatewayPageView_Title { get { return GetResourceString("RemoteDesktopGatewayPageView_Title"); } }
        /// <summary>
        /// Entries for RemoteDesktopHardwarePageView begin here. Audio has several sub-keys
        /// separated by further underscores (Capture_Disable, Capture_Enable, Quality_High and so
        /// on). They are flat, independent keys; the underscores imply no nesting or lookup
        /// hierarchy in this code.
        /// </summary>
        public static string RemoteDesktopHardwarePageView_Audio { get { return GetResourceString("RemoteDesktopHardwarePageView_Audio"); } }
        public static string RemoteDesktopHardwarePageView_Audio_Capture_Disable { get { return GetResourceString("RemoteDesktopHardwarePageView_Audio_Capture_Disable"); } }
        public static string RemoteDesktopHardwarePageView_Audio_Capture_Enable { get { return GetResourceString("RemoteDesktopHardwarePageView_Audio_Capture_Enable"); } }
        public static string RemoteDesktopHardwarePageView_Audio_DoNotPlay { get { return GetResourceString("RemoteDesktopHardwarePageView_Audio_DoNotPlay"); } }
        public static string RemoteDesktopHardwarePageView_Audio_PlayOnClient { get { return GetResourceString("RemoteDesktopHardwarePageView_Audio_PlayOnClient"); } }
        public static string RemoteDesktopHardwarePageView_Audio_PlayOnServer { get { return GetResourceString("RemoteDesktopHardwarePageView_Audio_PlayOnServer"); } }
        /// <summary>
        /// Quality options Dynamic, High and Medium share the stem Audio_Quality. The separate
        /// label key AudioQuality, two lines below, has no underscore between the words. Mixing up
        /// the two spellings produces a key that matches neither entry.
        /// </summary>
        public static string RemoteDesktopHardwarePageView_Audio_Quality_Dynamic { get { return GetResourceString("RemoteDesktopHardwarePageView_Audio_Quality_Dynamic"); } }
        public static string RemoteDesktopHardwarePageView_Audio_Quality_High { get { return GetResourceString("RemoteDesktopHardwarePageView_Audio_Quality_High"); } }
        public static string RemoteDesktopHardwarePageView_Audio_Quality_Medium { get { return GetResourceString("RemoteDesktopHardwarePageView_Audio_Quality_Medium"); } }
        /// <summary>
        /// AudioQuality is listed after the Audio_* keys even though the letter Q sorts before an
        /// underscore in a plain ordinal comparison. The listing therefore follows a sort in which
        /// the underscore-separated sub-keys come first. Keep that convention when inserting near
        /// this point.
        /// </summary>
        public static string RemoteDesktopHardwarePageView_AudioQuality { get { return GetResourceString("RemoteDesktopHardwarePageView_AudioQuality"); } }
        public static string RemoteDesktopHardwarePageView_Camera { get { return GetResourceString("RemoteDesktopHardwarePageView_Camera"); } }
        public static string RemoteDesktopHardwarePageView_CaptureRemoteAudio { get { return GetResourceString("RemoteDesktopHardwarePageView_CaptureRemoteAudio"); } }
        public static string RemoteDesktopHardwarePageView_Clipboard { get { return GetResourceString("RemoteDesktopHardwarePageView_Clipboard"); } }
        public static string RemoteDesktopHardwarePageView_Drives { get { return GetResourceString("RemoteDesktopHardwarePageView_Drives"); } }
        /// <summary>
        /// DriveSettings_Tooltip is the only tooltip key in this view's group. It is looked up like
        /// any other entry, with no special handling in its getter.
        /// </summary>
        public static string RemoteDesktopHardwarePageView_DriveSettings_Tooltip { get { return GetResourceString("RemoteDesktopHardwarePageView_DriveSettings_Tooltip"); } }
        public static string RemoteDesktopHardwarePageView_Instructions { get { return GetResourceString("RemoteDesktopHardwarePageView_Instructions"); } }
        public static string RemoteDesktopHardwarePageView_Keyboard { get { return GetResourceString("RemoteDesktopHardwarePageView_Keyboard"); } }
        public static string RemoteDesktopHardwarePageView_LocalVideoDecoding { get { return GetResourceString("RemoteDesktopHardwarePageView_LocalVideoDecoding"); } }
        public static string RemoteDesktopHardwarePageView_Location { get { return GetResourceString("RemoteDesktopHardwarePageView_Location"); } }
        public static string RemoteDesktopHardwarePageView_PlayAudio { get { return GetResourceString("RemoteDesktopHardwarePageView_PlayAudio"); } }
        /// <summary>
        /// PnP is used as it appears in the key. The literal must match the resource entry exactly,
        /// including its capitalisation.
        /// </summary>
        public static string RemoteDesktopHardwarePageView_PnP { get { return GetResourceString("RemoteDesktopHardwarePageView_PnP"); } }
        public static string RemoteDesktopHardwarePageView_Printer { get { return GetResourceString("RemoteDesktopHardwarePageView_Printer"); } }
        public static string RemoteDesktopHardwarePageView_RemoteKeyboardShortcuts { get { return GetResourceString("RemoteDesktopHardwarePageView_RemoteKeyboardShortcuts"); } }
        public static string RemoteDesktopHardwarePageView_SerialPort { get { return GetResourceString("RemoteDesktopHardwarePageView_SerialPort"); } }
        public static string RemoteDesktopHardwarePageView_SmartCard { get { return GetResourceString("RemoteDesktopHardwarePageView_SmartCard"); } }
        public static string RemoteDesktopHardwarePageView_Title { get { return GetResourceString("RemoteDesktopHardwarePageView_Title"); } }
        public static string RemoteDesktopHardwarePageView_Video { get { return GetResourceString("RemoteDesktopHardwarePageView_Video"); } }
        /// <summary>
        /// Entries for RemoteDesktopPageView begin here, covering host, port and credential texts.
        /// Host and Port each have a companion key with the NullText suffix. The pair are separate
        /// lookups, so each needs its own resource entry.
        /// </summary>
        public static string RemoteDesktopPageView_AllowCredentialInheritance { get { return GetResourceString("RemoteDesktopPageView_AllowCredentialInheritance"); } }
        public static string RemoteDesktopPageView_Credentials { get { return GetResourceString("RemoteDesktopPageView_Credentials"); } }
        public static string RemoteDesktopPageView_GlobalCredentials { get { return GetResourceString("RemoteDesktopPageView_GlobalCredentials"); } }
        public static string RemoteDesktopPageView_Host { get { return GetResourceString("RemoteDesktopPageView_Host"); } }
        public static string RemoteDesktopPageView_Host_NullText { get { return GetResourceString("RemoteDesktopPageView_Host_NullText"); } }
        public static string RemoteDesktopPageView_PersonalCredentials { get { return GetResourceString("RemoteDesktopPageView_PersonalCredentials"); } }
        public static string RemoteDesktopPageView_Port { get { return GetResourceString("RemoteDesktopPageView_Port"); } }
        public static string RemoteDesktopPageView_Port_NullText { get { return GetResourceString("RemoteDesktopPageView_Port_NullText"); } }
        public static string RemoteDesktopPageView_Title { get { return GetResourceString("RemoteDesktopPageView_Title"); } }
        /// <summary>
        /// The WhichCredentials keys split credential choices into Global and Personal, each with
        /// Folder and Item variants, plus None, Note, Title and Tooltip. Adding another scope takes
        /// both a Folder and an Item entry to keep the family symmetric.
        /// </summary>
        public static string RemoteDesktopPageView_WhichCredentials_Global_Folder { get { return GetResourceString("RemoteDesktopPageView_WhichCredentials_Global_Folder"); } }
        public static string RemoteDesktopPageView_WhichCredentials_Global_Item { get { return GetResourceString("RemoteDesktopPageView_WhichCredentials_Global_Item"); } }
        public static string RemoteDesktopPageView_WhichCredentials_None { get { return GetResourceString("RemoteDesktopPageView_WhichCredentials_None"); } }
        public static string RemoteDesktopPageView_WhichCredentials_Note { get { return GetResourceString("RemoteDesktopPageView_WhichCredentials_Note"); } }
        public static string RemoteDesktopPageView_WhichCredentials_Personal_Folder { get { return GetResourceString("RemoteDesktopPageView_WhichCredentials_Personal_Folder"); } }
        public static string RemoteDesktopPageView_WhichCredentials_Personal_Item { get { return GetResourceString("RemoteDesktopPageView_WhichCredentials_Personal_Item"); } }
        public static string RemoteDesktopPageView_WhichCredentials_Title { get { return GetResourceString("RemoteDesktopPageView_WhichCredentials_Title"); } }
        public static string RemoteDesktopPageView_WhichCredentials_Tooltip { get { return GetResourceString("RemoteDesktopPageView_WhichCredentials_Tooltip"); } }
        /// <summary>
        /// RenameFileView has three keys: Cancel_Button, NewName_Label and Ok_Button. Here the
        /// element kind comes last, unlike the RenameTreeItemView keys below, which put Button
        /// before the variant. Follow each view's existing pattern when adding entries.
        /// </summary>
        public static string RenameFileView_Cancel_Button { get { return GetResourceString("RenameFileView_Cancel_Button"); } }
        public static string RenameFileView_NewName_Label { get { return GetResourceString("RenameFileView_NewName_Label"); } }
        public static string RenameFileView_Ok_Button { get { return GetResourceString("RenameFileView_Ok_Button"); } }
        /// <summary>
        /// RenameTreeItemView keys form a grid of three families (Button, Description, Title)
        /// across five variants (DuplicateFolder, DuplicateItem, Folder, Item, Vault). That makes
        /// fifteen keys, plus NullText. A new variant needs one entry in each of the three
        /// families, or one of its texts will be absent.
        /// </summary>
        public static string RenameTreeItemView_Button_DuplicateFolder { get { return GetResourceString("RenameTreeItemView_Button_DuplicateFolder"); } }
        public static string RenameTreeItemView_Button_DuplicateItem { get { return GetResourceString("RenameTreeItemView_Button_DuplicateItem"); } }
        public static string RenameTreeItemView_Button_Folder { get { return GetResourceString("RenameTreeItemView_Button_Folder"); } }
        public static string RenameTreeItemView_Button_Item { get { return GetResourceString("RenameTreeItemView_Button_Item"); } }
        public static string RenameTreeItemView_Button_Vault { get { return GetResourceString("RenameTreeItemView_Button_Vault"); } }
        /// <summary>
        /// The five Description entries use the same variant suffixes as the Button entries above,
        /// so a caller can build matching pairs by variant. The getters do no such pairing
        /// themselves; each one returns its own key's value.
        /// </summary>
        public static string RenameTreeItemView_Description_DuplicateFolder { get { return GetResourceString("RenameTreeItemView_Description_DuplicateFolder"); } }
        public static string RenameTreeItemView_Description_DuplicateItem { get { return GetResourceString("RenameTreeItemView_Description_DuplicateItem"); } }
        public static string RenameTreeItemView_Description_Folder { get { return GetResourceString("RenameTreeItemView_Description_Folder"); } }
        public static string RenameTreeItemView_Description_Item { get { return GetResourceString("RenameTreeItemView_Description_Item"); } }
        public static string RenameTreeItemView_Description_Vault { get { return GetResourceString("RenameTreeItemView_Description_Vault"); } }
        /// <summary>
        /// NullText stands alone within RenameTreeItemView. It has no per-variant form, so all five
        /// variants read the same value.
        /// </summary>
        public static string RenameTreeItemView_NullText { get { return GetResourceString("RenameTreeItemView_NullText"); } }
        /// <summary>
        /// The Title family closes the RenameTreeItemView grid. With Button and Description above,
        /// it completes the fifteen variant-specific keys.
        /// </summary>
        public static string RenameTreeItemView_Title_DuplicateFolder { get { return GetResourceString("RenameTreeItemView_Title_DuplicateFolder"); } }
        public static string RenameTreeItemView_Title_DuplicateItem { get { return GetResourceString("RenameTreeItemView_Title_DuplicateItem"); } }
        public static string RenameTreeItemView_Title_Folder { get { return GetResourceString("RenameTreeItemView_Title_Folder"); } }
        public static string RenameTreeItemView_Title_Item { get { return GetResourceString("RenameTreeItemView_Title_Item"); } }
        public static string RenameTreeItemView_Title_Vault { get { return GetResourceString("RenameTreeItemView_Title_Vault"); } }
        /// <summary>
        /// Entries for SaveAdHocConnectionView begin here: Folder, Instructions, Name, SaveButton
        /// and Title. SaveButton is written without an underscore before Button, unlike
        /// RenameFileView_Ok_Button. The exact spelling of each key matters for the lookup.
        /// </summary>
        public static string SaveAdHocConnectionView_Folder { get { return GetResourceString("SaveAdHocConnectionView_Folder"); } }
        public static string SaveAdHocConnectionView_Instructions { get { return GetResourceString("SaveAdHocConnectionView_Instructions"); } }
        public static string SaveAdHocConnectionView_Name { get { return GetResourceString("SaveAdHocConnectionView_Name"); } }
        public static string SaveAdHocConnectionView_SaveButton { get { return GetResourceString("SaveAdHocConnectionView_SaveButton"); } }
        public static string SaveAdHocConnectionView_Title { get { return GetResourceString("SaveAdHocConnectionView_Title"); } }
        /// <summary>
        /// SearchView supplies a placeholder key, two tooltip keys and two SearchScope options
        /// (AllVaults, CurrentVault). As with the other option families, each scope value is a
        /// separate lookup rather than one string split by the caller.
        /// </summary>
        public static string SearchView_NullText { get { return GetResourceString("SearchView_NullText"); } }
        public static string SearchView_Properties_Tooltip { get { return GetResourceString("SearchView_Properties_Tooltip"); } }
        public static string SearchView_SearchScope_AllVaults { get { return GetResourceString("SearchView_SearchScope_AllVaults"); } }
        public static string SearchView_SearchScope_CurrentVault { get { return GetResourceString("SearchView_SearchScope_CurrentVault"); } }
        public static string SearchView_StartConnection_Tooltip { get { return GetResourceString("SearchView_StartConnection_Tooltip"); } }
        /// <summary>
        /// Entries for SelectCredentialSourceView begin here, the largest group after the hardware
        /// page. It includes three Message and Title pairs for distinct situations: NoCredentials,
        /// NoSelection and NoSources.
        /// </summary>
        public static string SelectCredentialSourceView_CreateCredential { get { return GetResourceString("SelectCredentialSourceView_CreateCredential"); } }
        public static string SelectCredentialSourceView_CreateFolder { get { return GetResourceString("SelectCredentialSourceView_CreateFolder"); } }
        public static string SelectCredentialSourceView_CredentialSource { get { return GetResourceString("SelectCredentialSourceView_CredentialSource"); } }
        public static string SelectCredentialSourceView_CredentialSource_NullText { get { return GetResourceString("SelectCredentialSourceView_CredentialSource_NullText"); } }
        public static string SelectCredentialSourceView_Instructions { get { return GetResourceString("SelectCredentialSourceView_Instructions"); } }
        public static string SelectCredentialSourceView_Name { get { return GetResourceString("SelectCredentialSourceView_Name"); } }
        /// <summary>
        /// Each situation has its own Message and Title keys rather than one shared title. A caller
        /// showing one of these situations should read both keys with the same stem, for example
        /// NoSources_Message with NoSources_Title.
        /// </summary>
        public static string SelectCredentialSourceView_NoCredentials_Message { get { return GetResourceString("SelectCredentialSourceView_NoCredentials_Message"); } }
        public static string SelectCredentialSourceView_NoCredentials_Title { get { return GetResourceString("SelectCredentialSourceView_NoCredentials_Title"); } }
        public static string SelectCredentialSourceView_NoSelection_Message { get { return GetResourceString("SelectCredentialSourceView_NoSelection_Message"); } }
        public static string SelectCredentialSourceView_NoSelection_Title { get { return GetResourceString("SelectCredentialSourceView_NoSelection_Title"); } }
        public static string SelectCredentialSourceView_NoSources_Message { get { return GetResourceString("SelectCredentialSourceView_NoSources_Message"); } }
        public static string SelectCredentialSourceView_NoSources_Title { get { return GetResourceString("SelectCredentialSourceView_NoSources_Title"); } }
        public static string SelectCredentialSourceView_Notes { get { return GetResourceString("SelectCredentialSourceView_Notes"); } }
        /// <summary>
        /// OkButton follows the SaveButton spelling, with no underscore. Keys in this group are
        /// otherwise single words or pairs joined by underscores.
        /// </summary>
        public static string SelectCredentialSourceView_OkButton { get { return GetResourceString("SelectCredentialSourceView_OkButton"); } }
        /// <summary>
        /// PPS_Login is used as written. Its getter is identical in form to the others and resolves
        /// the literal SelectCredentialSourceView_PPS_Login.
        /// </summary>
        public static string SelectCredentialSourceView_PPS_Login { get { return GetResourceString("SelectCredentialSourceView_PPS_Login"); } }
        public static string SelectCredentialSourceView_Search_NullText { get { return GetResourceString("SelectCredentialSourceView_Search_NullText"); } }
        public static string SelectCredentialSourceView_Title { get { return GetResourceString("SelectCredentialSourceView_Title"); } }
        public static string SelectCredentialSourceView_UpdateCredential { get { return GetResourceString("SelectCredentialSourceView_UpdateCredential"); } }
        public static string SelectCredentialSourceView_Url { get { return GetResourceString("SelectCredentialSourceView_Url"); } }
        public static string SelectCredentialSourceView_Username { get { return GetResourceString("SelectCredentialSourceView_Username"); } }
        /// <summary>
        /// SessionCommentView has four keys: a placeholder, a description, a save button text and a
        /// title. Save_Button here has an underscore, unlike the SaveButton spellings in other
        /// views.
        /// </summary>
        public static string SessionCommentView_Comment_NullText { get { return GetResourceString("SessionCommentView_Comment_NullText"); } }
        public static string SessionCommentView_Description { get { return GetResourceString("SessionCommentView_Description"); } }
        public static string SessionCommentView_Save_Button { get { return GetResourceString("SessionCommentView_Save_Button"); } }
        public static string SessionCommentView_Title { get { return GetResourceString("SessionCommentView_Title"); } }
        /// <summary>
        /// SessionLogsPageView keys ending in _Header are listed alphabetically (Comment, Duration,
        /// Employee, EndedAt, StartedAt). That order says nothing about the order of any columns
        /// that use them.
        /// </summary>
        public static string SessionLogsPageView_Comment_Header { get { return GetResourceString("SessionLogsPageView_Comment_Header"); } }
        public static string SessionLogsPageView_Duration_Header { get { return GetResourceString("SessionLogsPageView_Duration_Header"); } }
        public static string SessionLogsPageView_Employee_Header { get { return GetResourceString("SessionLogsPageView_Employee_Header"); } }
        public static string SessionLogsPageView_EndedAt_Header { get { return GetResourceString("SessionLogsPageView_EndedAt_Header"); } }
        public static string SessionLogsPageView_StartedAt_Header { get { return GetResourceString("SessionLogsPageView_StartedAt_Header"); } }
        public static string SessionLogsPageView_Title { get { return GetResourceString("SessionLogsPageView_Title"); } }
        /// <summary>
        /// Entries for SettingsView begin here and run in sections: Language, RdpSettings,
        /// RestartRequired, SaveButton, SingleSignOn, Telemetry, Theme and Title. Language offers
        /// English, German and System entries. A further language option needs its own property and
        /// resource entry here.
        /// </summary>
        public static string SettingsView_Language_English { get { return GetResourceString("SettingsView_Language_English"); } }
        public static string SettingsView_Language_German { get { return GetResourceString("SettingsView_Language_German"); } }
        public static string SettingsView_Language_System { get { return GetResourceString("SettingsView_Language_System"); } }
        public static string SettingsView_Language_Title { get { return GetResourceString("SettingsView_Language_Title"); } }
        /// <summary>
        /// RdpSettings is used as it appears in the key. Its entries include a pair of On and Off
        /// texts for UseSpecificDrives, stored as two keys rather than one text with a parameter.
        /// </summary>
        public static string SettingsView_RdpSettings_Description { get { return GetResourceString("SettingsView_RdpSettings_Description"); } }
        public static string SettingsView_RdpSettings_SelectDrives { get { return GetResourceString("SettingsView_RdpSettings_SelectDrives"); } }
        public static string SettingsView_RdpSettings_Title { get { return GetResourceString("SettingsView_RdpSettings_Title"); } }
        public static string SettingsView_RdpSettings_UseSpecificDrives_Off { get { return GetResourceString("SettingsView_RdpSettings_UseSpecificDrives_Off"); } }
        public static string SettingsView_RdpSettings_UseSpecificDrives_On { get { return GetResourceString("SettingsView_RdpSettings_UseSpecificDrives_On"); } }
        /// <summary>
        /// RestartRequired follows the same Message and Title pairing seen in
        /// SelectCredentialSourceView. Both halves are separate lookups.
        /// </summary>
        public static string SettingsView_RestartRequired_Message { get { return GetResourceString("SettingsView_RestartRequired_Message"); } }
        public static string SettingsView_RestartRequired_Title { get { return GetResourceString("SettingsView_RestartRequired_Title"); } }
        public static string SettingsView_SaveButton { get { return GetResourceString("SettingsView_SaveButton"); } }
        public static string SettingsView_SingleSignOn_Title { get { return GetResourceString("SettingsView_SingleSignOn_Title"); } }
        public static string SettingsView_SingleSignOn_UseWindowsAccount { get { return GetResourceString("SettingsView_SingleSignOn_UseWindowsAccount"); } }
        /// <summary>
        /// The four Telemetry keys (Description, Details, Enable, Title) are independent strings.
        /// Their length or formatting is set entirely by the resource values, not here.
        /// </summary>
        public static string SettingsView_Telemetry_Description { get { return GetResourceString("SettingsView_Telemetry_Description"); } }
        public static string SettingsView_Telemetry_Details { get { return GetResourceString("SettingsView_Telemetry_Details"); } }
        public static string SettingsView_Telemetry_Enable { get { return GetResourceString("SettingsView_Telemetry_Enable"); } }
        public static string SettingsView_Telemetry_Title { get { return GetResourceString("SettingsView_Telemetry_Title"); } }
        /// <summary>
        /// Theme options Dark, Light and System mirror the Language options, with System as a
        /// separate key in both sections. Changing one section's System text does not change the
        /// other's.
        /// </summary>
        public static string SettingsView_Theme_Dark { get { return GetResourceString("SettingsView_Theme_Dark"); } }
        public static string SettingsView_Theme_Light { get { return GetResourceString("SettingsView_Theme_Light"); } }
        public static string SettingsView_Theme_System { get { return GetResourceString("SettingsView_Theme_System"); } }
        public static string SettingsView_Theme_Title { get { return GetResourceString("SettingsView_Theme_Title"); } }
        public static string SettingsView_Title { get { return GetResourceString("SettingsView_Title"); } }
        /// <summary>
        /// Entries for ShellView begin here, the last and largest group. The prefix is shared by
        /// plain command texts and by RibbonPage and RibbonPageGroup captions, so the second part
        /// of the key, not the prefix, tells these kinds apart.
        /// </summary>
        public static string ShellView_About { get { return GetResourceString("ShellView_About"); } }
        public static string ShellView_ActionLogs { get { return GetResourceString("ShellView_ActionLogs"); } }
        public static string ShellView_AdditionalApps { get { return GetResourceString("ShellView_AdditionalApps"); } }
        public static string ShellView_Beta { get { return GetResourceString("ShellView_Beta"); } }
        public static string ShellView_Bug { get { return GetResourceString("ShellView_Bug"); } }
        public static string ShellView_ChangePassword { get { return GetResourceString("ShellView_ChangePassword"); } }
        public static string ShellView_CheckUpdates { get { return GetResourceString("ShellView_CheckUpdates"); } }
        public static string ShellView_ConnectionStatus { get { return GetResourceString("ShellView_ConnectionStatus"); } }
        public static string ShellView_CredentialSources { get { return GetResourceString("ShellView_CredentialSources"); } }
        public static string ShellView_Export { get { return GetResourceString("ShellView_Export"); } }
        public static string ShellView_Feature { get { return GetResourceString("ShellView_Feature"); } }
        public static string ShellView_Groups { get { return GetResourceString("ShellView_Groups"); } }
        public static string ShellView_HelpAndDocumentation { get { return GetResourceString("ShellView_HelpAndDocumentation"); } }
        public static string ShellView_Import { get { return GetResourceString("ShellView_Import"); } }
        public static string ShellView_LicensedTo { get { return GetResourceString("ShellView_LicensedTo"); } }
        public static string ShellView_Login { get { return GetResourceString("ShellView_Login"); } }
        public static string ShellView_Logout { get { return GetResourceString("ShellView_Logout"); } }
        public static string ShellView_Logs { get { return GetResourceString("ShellView_Logs"); } }
        /// <summary>
        /// NotConnected again splits into Message and Title keys read separately. Both must exist
        /// for a caller that shows them together.
        /// </summary>
        public static string ShellView_NotConnected_Message { get { return GetResourceString("ShellView_NotConnected_Message"); } }
        public static string ShellView_NotConnected_Title { get { return GetResourceString("ShellView_NotConnected_Title"); } }
        public static string ShellView_ReleaseNotes { get { return GetResourceString("ShellView_ReleaseNotes"); } }
        /// <summary>
        /// RibbonPage keys (Administration, Help) come before RibbonPageGroup keys (About, Areas,
        /// Feedback, Help, Support). Help exists under both stems as two distinct keys, so
        /// ShellView_RibbonPage_Help and ShellView_RibbonPageGroup_Help can hold different texts.
        /// </summary>
        public static string ShellView_RibbonPage_Administration { get { return GetResourceString("ShellView_RibbonPage_Administration"); } }
        public static string ShellView_RibbonPage_Help { get { return GetResourceString("ShellView_RibbonPage_Help"); } }
        public static string ShellView_RibbonPageGroup_About { get { return GetResourceString("ShellView_RibbonPageGroup_About"); } }
        public static string ShellView_RibbonPageGroup_Areas { get { return GetResourceString("ShellView_RibbonPageGroup_Areas"); } }
        public static string ShellView_RibbonPageGroup_Feedback { get { return GetResourceString("ShellView_RibbonPageGroup_Feedback"); } }
        public static string ShellView_RibbonPageGroup_Help { get { return GetResourceString("ShellView_RibbonPageGroup_Help"); } }
        public static string ShellView_RibbonPageGroup_Support { get { return GetResourceString("ShellView_RibbonPageGroup_Support"); } }
        public static string ShellView_Roadmap { get { return GetResourceString("ShellView_Roadmap"); } }
        /// <summary>
        /// ServerVersion and UnknownServerVersion, two lines apart, are separate keys. Any choice
        /// between them depends on code that reads these properties, not on anything in this
        /// getter.
        /// </summary>
        public static string ShellView_ServerVersion { get { return GetResourceString("ShellView_ServerVersion"); } }
        public static string ShellView_Settings { get { return GetResourceString("ShellView_Settings"); } }
        public static string ShellView_UnknownServerVersion { get { return GetResourceString("ShellView_UnknownServerVersion"); } }
        /// <summary>
        /// UpdateAvailable is the final entry. A new ShellView key that sorts after it by name
        /// belongs after this line, and like every entry here it needs a matching resource entry
        /// with the identical name.
        /// </summary>
        public static string ShellView_UpdateAvailable { get { return GetResourceString("ShellView_UpdateAvailable"); } }
    }
}
