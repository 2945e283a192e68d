/*
 * Exposes each interface text as a static read-only string property. Each getter calls
 * GetResourceString with a key equal to the property's own name and a null second argument, so
 * every read performs a fresh lookup and nothing is stored. Properties are grouped by the view or
 * view model named in their prefix. Several groups form sets that one screen uses together, such
 * as a dialog's title, message and button captions. The result depends only on the key passed and
 * on what GetResourceString returns for it.
 */
namespace SyviDor.Remote.Client.Resources.Localization
{
    using System.Resources;
    internal static partial class Texts
    {
        /// <summary>
        /// The quoted key always matches this property's name, but the compiler does not check the
        /// literal. A rename must therefore update the literal and the resource entry together, or
        /// the getter asks GetResourceString for a different key than the property's name suggests.
        /// </summary>
        public static string VaultItemPropertiesView_Title {
            get {
                // For example, reading this property twice makes two calls with the key
                // VaultItemPropertiesView_Title and null. If those two calls return different
                // strings, the two reads differ as well.
                return GetResourceString("VaultItemPropertiesView_Title", null);
            }
        }
        public static string VaultPropertiesView_ReadOnly_Text {
            get {
                // Like every getter in this class, this one passes null as the second argument, so
                // callers cannot steer that argument through the property. Whatever that parameter
                // selects stays the same for all texts read here.
                return GetResourceString("VaultPropertiesView_ReadOnly_Text", null);
            }
        }
        /// <summary>
        /// The properties are static and get-only, so screens can read them without an instance,
        /// for example through WPF x:Static markup, and cannot overwrite them at run time.
        /// </summary>
        public static string VaultPropertiesView_SaveButton {
            get {
                return GetResourceString("VaultPropertiesView_SaveButton", null);
            }
        }
        public static string VaultPropertiesView_Title {
            get {
                return GetResourceString("VaultPropertiesView_Title", null);
            }
        }
        /// <summary>
        /// The VaultsView_Button_ keys give one caption per vault-screen command. A new command
        /// needs both a new property here and a resource entry under the identical key, because
        /// nothing derives captions from command names.
        /// </summary>
        public static string VaultsView_Button_AdHocConnection {
            get {
                return GetResourceString("VaultsView_Button_AdHocConnection", null);
            }
        }
        public static string VaultsView_Button_Delete {
            get {
                return GetResourceString("VaultsView_Button_Delete", null);
            }
        }
        /// <summary>
        /// ImportNow is a button caption, while VaultsView_Group_ImportExport further down names a
        /// group. They are separate entries, so rewording one leaves the other unchanged.
        /// </summary>
        public static string VaultsView_Button_ImportNow {
            get {
                return GetResourceString("VaultsView_Button_ImportNow", null);
            }
        }
        public static string VaultsView_Button_Move {
            get {
                return GetResourceString("VaultsView_Button_Move", null);
            }
        }
        public static string VaultsView_Button_NewConnection {
            get {
                return GetResourceString("VaultsView_Button_NewConnection", null);
            }
        }
        public static string VaultsView_Button_NewFolder {
            get {
                return GetResourceString("VaultsView_Button_NewFolder", null);
            }
        }
        public static string VaultsView_Button_NewVault {
            get {
                return GetResourceString("VaultsView_Button_NewVault", null);
            }
        }
        public static string VaultsView_Button_Properties {
            get {
                return GetResourceString("VaultsView_Button_Properties", null);
            }
        }
        public static string VaultsView_Button_Refresh {
            get {
                return GetResourceString("VaultsView_Button_Refresh", null);
            }
        }
        /// <summary>
        /// RemoveFilter and the Filter_Tooltip key below are looked up independently. Keeping their
        /// wording consistent across languages therefore has to be done in the resource entries.
        /// </summary>
        public static string VaultsView_Button_RemoveFilter {
            get {
                return GetResourceString("VaultsView_Button_RemoveFilter", null);
            }
        }
        public static string VaultsView_Button_Rename {
            get {
                return GetResourceString("VaultsView_Button_Rename", null);
            }
        }
        /// <summary>
        /// Three start captions share the StartConnection stem: the plain one, External and
        /// WithTemporaryCredentials. Each is its own lookup, so a language can word the variants
        /// differently without any change to code.
        /// </summary>
        public static string VaultsView_Button_StartConnection {
            get {
                return GetResourceString("VaultsView_Button_StartConnection", null);
            }
        }
        public static string VaultsView_Button_StartConnection_External {
            get {
                return GetResourceString("VaultsView_Button_StartConnection_External", null);
            }
        }
        public static string VaultsView_Button_StartConnection_WithTemporaryCredentials {
            get {
                return GetResourceString("VaultsView_Button_StartConnection_WithTemporaryCredentials", null);
            }
        }
        /// <summary>
        /// MultipleUsers and SingleUser are a pair whose getters take no count. Choosing which one
        /// to show, and inserting any number into it, is left to the code that reads them.
        /// </summary>
        public static string VaultsView_Connection_MultipleUsers {
            get {
                return GetResourceString("VaultsView_Connection_MultipleUsers", null);
            }
        }
        public static string VaultsView_Connection_SingleUser {
            get {
                return GetResourceString("VaultsView_Connection_SingleUser", null);
            }
        }
        /// <summary>
        /// Delete dialog texts come in Single and Multiple forms for folders, items and vaults,
        /// plus MixedItems. The getters return the raw resource text, and only the key and null
        /// reach GetResourceString, so any names or counts must be put in by the reader.
        /// </summary>
        public static string VaultsView_Delete_MixedItems_Message {
            get {
                return GetResourceString("VaultsView_Delete_MixedItems_Message", null);
            }
        }
        /// <summary>
        /// Only one Multiple title key sits beside the three Multiple message keys and MixedItems,
        /// whereas each Single message has a title key of its own. Changing this wording changes
        /// the title for every multiple-selection message that reads it.
        /// </summary>
        public static string VaultsView_Delete_Multiple_Title {
            get {
                return GetResourceString("VaultsView_Delete_Multiple_Title", null);
            }
        }
        public static string VaultsView_Delete_MultipleFolders_Message {
            get {
                return GetResourceString("VaultsView_Delete_MultipleFolders_Message", null);
            }
        }
        public static string VaultsView_Delete_MultipleItems_Message {
            get {
                return GetResourceString("VaultsView_Delete_MultipleItems_Message", null);
            }
        }
        public static string VaultsView_Delete_MultipleVaults_Message {
            get {
                return GetResourceString("VaultsView_Delete_MultipleVaults_Message", null);
            }
        }
        /// <summary>
        /// NoButton and OkButton are not split by Single or Multiple, so one caption pair covers
        /// every delete confirmation that reads them.
        /// </summary>
        public static string VaultsView_Delete_NoButton {
            get {
                return GetResourceString("VaultsView_Delete_NoButton", null);
            }
        }
        public static string VaultsView_Delete_OkButton {
            get {
                return GetResourceString("VaultsView_Delete_OkButton", null);
            }
        }
        public static string VaultsView_Delete_SingleFolder_Message {
            get {
                return GetResourceString("VaultsView_Delete_SingleFolder_Message", null);
            }
        }
        public static string VaultsView_Delete_SingleFolder_Title {
            get {
                return GetResourceString("VaultsView_Delete_SingleFolder_Title", null);
            }
        }
        public static string VaultsView_Delete_SingleItem_Message {
            get {
                return GetResourceString("VaultsView_Delete_SingleItem_Message", null);
            }
        }
        public static string VaultsView_Delete_SingleItem_Title {
            get {
                return GetResourceString("VaultsView_Delete_SingleItem_Title", null);
            }
        }
        public static string VaultsView_Delete_SingleVault_Message {
            get {
                return GetResourceString("VaultsView_Delete_SingleVault_Message", null);
            }
        }
        public static string VaultsView_Delete_SingleVault_Title {
            get {
                return GetResourceString("VaultsView_Delete_SingleVault_Title", null);
            }
        }
        /// <summary>
        /// As with every key here, the spelling in the literal must match the resource entry name
        /// exactly for the lookup to be made under the intended key.
        /// </summary>
        public static string VaultsView_Filter_Tooltip {
            get {
                return GetResourceString("VaultsView_Filter_Tooltip", null);
            }
        }
        /// <summary>
        /// The VaultsView_Group_ keys name command groups (Connection, Edit, General, ImportExport
        /// and New), not commands. Each group title is one lookup, independent of the button
        /// captions inside it.
        /// </summary>
        public static string VaultsView_Group_Connection {
            get {
                return GetResourceString("VaultsView_Group_Connection", null);
            }
        }
        public static string VaultsView_Group_Edit {
            get {
                return GetResourceString("VaultsView_Group_Edit", null);
            }
        }
        public static string VaultsView_Group_General {
            get {
                return GetResourceString("VaultsView_Group_General", null);
            }
        }
        public static string VaultsView_Group_ImportExport {
            get {
                return GetResourceString("VaultsView_Group_ImportExport", null);
            }
        }
        public static string VaultsView_Group_New {
            get {
                return GetResourceString("VaultsView_Group_New", null);
            }
        }
        /// <summary>
        /// AddToFavorites here and RemoveFromFavorites below are opposite menu captions. Both
        /// getters always return their own key's text, so which one a menu shows is decided by the
        /// reader.
        /// </summary>
        public static string VaultsView_Menu_AddToFavorites {
            get {
                return GetResourceString("VaultsView_Menu_AddToFavorites", null);
            }
        }
        /// <summary>
        /// Clipboard is a heading key next to the Copy keys. Headings and entries are separate
        /// lookups, so any menu structure comes from the code that reads them, not from these
        /// properties.
        /// </summary>
        public static string VaultsView_Menu_Clipboard {
            get {
                return GetResourceString("VaultsView_Menu_Clipboard", null);
            }
        }
        public static string VaultsView_Menu_CopyDomain {
            get {
                return GetResourceString("VaultsView_Menu_CopyDomain", null);
            }
        }
        public static string VaultsView_Menu_CopyHost {
            get {
                return GetResourceString("VaultsView_Menu_CopyHost", null);
            }
        }
        public static string VaultsView_Menu_CopyName {
            get {
                return GetResourceString("VaultsView_Menu_CopyName", null);
            }
        }
        /// <summary>
        /// CopyPassword and CopyWindowsPassword are distinct keys, as are CopyUsername and
        /// CopyWindowsUsername. The general and the Windows credential captions can therefore be
        /// worded apart in each language.
        /// </summary>
        public static string VaultsView_Menu_CopyPassword {
            get {
                return GetResourceString("VaultsView_Menu_CopyPassword", null);
            }
        }
        public static string VaultsView_Menu_CopyUsername {
            get {
                return GetResourceString("VaultsView_Menu_CopyUsername", null);
            }
        }
        public static string VaultsView_Menu_CopyWindowsPassword {
            get {
                return GetResourceString("VaultsView_Menu_CopyWindowsPassword", null);
            }
        }
        public static string VaultsView_Menu_CopyWindowsUsername {
            get {
                return GetResourceString("VaultsView_Menu_CopyWindowsUsername", null);
            }
        }
        /// <summary>
        /// This key labels the menu entry, while the two
        /// VaultsViewModel_CreateDesktopShortcut_Success keys further down hold a title and a
        /// message. All three are separate resource entries that must each exist under their full
        /// names.
        /// </summary>
        public static string VaultsView_Menu_CreateDesktopShortcut {
            get {
                return GetResourceString("VaultsView_Menu_CreateDesktopShortcut", null);
            }
        }
        public static string VaultsView_Menu_Duplicate {
            get {
                return GetResourceString("VaultsView_Menu_Duplicate", null);
            }
        }
        public static string VaultsView_Menu_Extras {
            get {
                return GetResourceString("VaultsView_Menu_Extras", null);
            }
        }
        public static string VaultsView_Menu_PingDevice {
            get {
                return GetResourceString("VaultsView_Menu_PingDevice", null);
            }
        }
        public static string VaultsView_Menu_RemoveFromFavorites {
            get {
                return GetResourceString("VaultsView_Menu_RemoveFromFavorites", null);
            }
        }
        /// <summary>
        /// ShowOnlyFavorites is related by name to the NoFavorites title and description below. All
        /// three are independent lookups, so rewording one does not touch the others.
        /// </summary>
        public static string VaultsView_Menu_ShowOnlyFavorites {
            get {
                return GetResourceString("VaultsView_Menu_ShowOnlyFavorites", null);
            }
        }
        public static string VaultsView_Menu_SwitchVault {
            get {
                return GetResourceString("VaultsView_Menu_SwitchVault", null);
            }
        }
        /// <summary>
        /// The limit message and the limit title are looked up separately. No limit value is
        /// supplied here, because the getter passes only its key and null.
        /// </summary>
        public static string VaultsView_Multiple_Operation_Limit_Reached_Message {
            get {
                return GetResourceString("VaultsView_Multiple_Operation_Limit_Reached_Message", null);
            }
        }
        public static string VaultsView_Multiple_Operation_Limit_Reached_Title {
            get {
                return GetResourceString("VaultsView_Multiple_Operation_Limit_Reached_Title", null);
            }
        }
        public static string VaultsView_Navigation_Title {
            get {
                return GetResourceString("VaultsView_Navigation_Title", null);
            }
        }
        /// <summary>
        /// The empty-state texts come as Title and Description pairs for three cases: NoFavorites,
        /// NotConnected and NoVault. That makes six keys, each fetched on its own.
        /// </summary>
        public static string VaultsView_NoFavorites_Description {
            get {
                return GetResourceString("VaultsView_NoFavorites_Description", null);
            }
        }
        public static string VaultsView_NoFavorites_Title {
            get {
                return GetResourceString("VaultsView_NoFavorites_Title", null);
            }
        }
        public static string VaultsView_NotConnected_Description {
            get {
                return GetResourceString("VaultsView_NotConnected_Description", null);
            }
        }
        public static string VaultsView_NotConnected_Title {
            get {
                return GetResourceString("VaultsView_NotConnected_Title", null);
            }
        }
        public static string VaultsView_NoVault_Description {
            get {
                return GetResourceString("VaultsView_NoVault_Description", null);
            }
        }
        public static string VaultsView_NoVault_Title {
            get {
                return GetResourceString("VaultsView_NoVault_Title", null);
            }
        }
        /// <summary>
        /// The OpenConnections dialog has Cancel and Ok captions, while PreviousConnections below
        /// has No and Ok. Each dialog keeps its own caption keys, so changing one dialog's button
        /// wording leaves the other's intact.
        /// </summary>
        public static string VaultsView_OpenConnections_CancelButton {
            get {
                return GetResourceString("VaultsView_OpenConnections_CancelButton", null);
            }
        }
        public static string VaultsView_OpenConnections_Message {
            get {
                return GetResourceString("VaultsView_OpenConnections_Message", null);
            }
        }
        public static string VaultsView_OpenConnections_OkButton {
            get {
                return GetResourceString("VaultsView_OpenConnections_OkButton", null);
            }
        }
        public static string VaultsView_OpenConnections_Title {
            get {
                return GetResourceString("VaultsView_OpenConnections_Title", null);
            }
        }
        public static string VaultsView_PreviousConnections_Message {
            get {
                return GetResourceString("VaultsView_PreviousConnections_Message", null);
            }
        }
        public static string VaultsView_PreviousConnections_NoButton {
            get {
                return GetResourceString("VaultsView_PreviousConnections_NoButton", null);
            }
        }
        public static string VaultsView_PreviousConnections_OkButton {
            get {
                return GetResourceString("VaultsView_PreviousConnections_OkButton", null);
            }
        }
        public static string VaultsView_PreviousConnections_Title {
            get {
                return GetResourceString("VaultsView_PreviousConnections_Title", null);
            }
        }
        /// <summary>
        /// ReadOnly_Tooltip is a separate key from VaultPropertiesView_ReadOnly_Text at the top.
        /// The two read-only wordings can differ, and a change to one does not reach the other.
        /// </summary>
        public static string VaultsView_ReadOnly_Tooltip {
            get {
                return GetResourceString("VaultsView_ReadOnly_Tooltip", null);
            }
        }
        public static string VaultsView_Title {
            get {
                return GetResourceString("VaultsView_Title", null);
            }
        }
        /// <summary>
        /// The prefix here names a view model rather than a view. That prefix is part of the key
        /// and has to stay identical to the resource entry name.
        /// </summary>
        public static string VaultsViewModel_CreateDesktopShortcut_Success_Message {
            get {
                return GetResourceString("VaultsViewModel_CreateDesktopShortcut_Success_Message", null);
            }
        }
        public static string VaultsViewModel_CreateDesktopShortcut_Success_Title {
            get {
                return GetResourceString("VaultsViewModel_CreateDesktopShortcut_Success_Title", null);
            }
        }
        /// <summary>
        /// The VncConnectionPanelView_ keys cover the VNC panel's buttons, dialogs and ribbon. Its
        /// Clipboard, CopyHost, CopyName and CopyPassword keys repeat names from the vault menu but
        /// carry their own prefix, so each screen's wording changes alone.
        /// </summary>
        public static string VncConnectionPanelView_Clipboard {
            get {
                return GetResourceString("VncConnectionPanelView_Clipboard", null);
            }
        }
        public static string VncConnectionPanelView_Close {
            get {
                return GetResourceString("VncConnectionPanelView_Close", null);
            }
        }
        /// <summary>
        /// ConnectionLost and ConnectionLost_Title form a message-and-title pair, as do
        /// Error_Generic and Error_Title below. Each text is a separate lookup made at the moment
        /// it is read.
        /// </summary>
        public static string VncConnectionPanelView_ConnectionLost {
            get {
                return GetResourceString("VncConnectionPanelView_ConnectionLost", null);
            }
        }
        public static string VncConnectionPanelView_ConnectionLost_Title {
            get {
                return GetResourceString("VncConnectionPanelView_ConnectionLost_Title", null);
            }
        }
        public static string VncConnectionPanelView_CopyHost {
            get {
                return GetResourceString("VncConnectionPanelView_CopyHost", null);
            }
        }
        public static string VncConnectionPanelView_CopyName {
            get {
                return GetResourceString("VncConnectionPanelView_CopyName", null);
            }
        }
        public static string VncConnectionPanelView_CopyPassword {
            get {
                return GetResourceString("VncConnectionPanelView_CopyPassword", null);
            }
        }
        public static string VncConnectionPanelView_DefaultTitle {
            get {
                return GetResourceString("VncConnectionPanelView_DefaultTitle", null);
            }
        }
        public static string VncConnectionPanelView_Error_Generic {
            get {
                return GetResourceString("VncConnectionPanelView_Error_Generic", null);
            }
        }
        public static string VncConnectionPanelView_Error_Title {
            get {
                return GetResourceString("VncConnectionPanelView_Error_Title", null);
            }
        }
        public static string VncConnectionPanelView_Extras {
            get {
                return GetResourceString("VncConnectionPanelView_Extras", null);
            }
        }
        /// <summary>
        /// NoHostSpecified is a separate message from Error_Generic. Which one appears is decided
        /// by the reader, since both getters always return their own key's text.
        /// </summary>
        public static string VncConnectionPanelView_NoHostSpecified {
            get {
                return GetResourceString("VncConnectionPanelView_NoHostSpecified", null);
            }
        }
        public static string VncConnectionPanelView_Ping {
            get {
                return GetResourceString("VncConnectionPanelView_Ping", null);
            }
        }
        /// <summary>
        /// Reconnect and TryAgain are distinct captions under separate keys, so their translations
        /// may differ.
        /// </summary>
        public static string VncConnectionPanelView_Reconnect {
            get {
                return GetResourceString("VncConnectionPanelView_Reconnect", null);
            }
        }
        /// <summary>
        /// The VNC ribbon texts are one page title, RibbonPage_Actions, and three group titles:
        /// Connection, Extras and Session. The Website panel below has its own set of ribbon keys
        /// rather than sharing these.
        /// </summary>
        public static string VncConnectionPanelView_RibbonPage_Actions {
            get {
                return GetResourceString("VncConnectionPanelView_RibbonPage_Actions", null);
            }
        }
        public static string VncConnectionPanelView_RibbonPageGroup_Connection {
            get {
                return GetResourceString("VncConnectionPanelView_RibbonPageGroup_Connection", null);
            }
        }
        public static string VncConnectionPanelView_RibbonPageGroup_Extras {
            get {
                return GetResourceString("VncConnectionPanelView_RibbonPageGroup_Extras", null);
            }
        }
        public static string VncConnectionPanelView_RibbonPageGroup_Session {
            get {
                return GetResourceString("VncConnectionPanelView_RibbonPageGroup_Session", null);
            }
        }
        public static string VncConnectionPanelView_SaveAdHocConnection {
            get {
                return GetResourceString("VncConnectionPanelView_SaveAdHocConnection", null);
            }
        }
        public static string VncConnectionPanelView_SessionNotes_Button {
            get {
                return GetResourceString("VncConnectionPanelView_SessionNotes_Button", null);
            }
        }
        public static string VncConnectionPanelView_Spinner {
            get {
                return GetResourceString("VncConnectionPanelView_Spinner", null);
            }
        }
        public static string VncConnectionPanelView_TryAgain {
            get {
                return GetResourceString("VncConnectionPanelView_TryAgain", null);
            }
        }
        /// <summary>
        /// The VNC credential input has only a password key among these texts, while the Website
        /// and Windows inputs also have a username key. A VNC username label would need a new
        /// property and a new entry.
        /// </summary>
        public static string VncCredentialInput_Password {
            get {
                return GetResourceString("VncCredentialInput_Password", null);
            }
        }
        /// <summary>
        /// The VncPageView_ keys label the VNC connection editor. AllowCredentialInheritance,
        /// Credentials, GlobalCredentials and PersonalCredentials repeat by name under
        /// WebsitePageView_, yet each screen looks up its own copy.
        /// </summary>
        public static string VncPageView_AllowCredentialInheritance {
            get {
                return GetResourceString("VncPageView_AllowCredentialInheritance", null);
            }
        }
        public static string VncPageView_Credentials {
            get {
                return GetResourceString("VncPageView_Credentials", null);
            }
        }
        public static string VncPageView_GlobalCredentials {
            get {
                return GetResourceString("VncPageView_GlobalCredentials", null);
            }
        }
        public static string VncPageView_Host {
            get {
                return GetResourceString("VncPageView_Host", null);
            }
        }
        /// <summary>
        /// Host_NullText and Port_NullText are separate from the Host and Port labels. In
        /// DevExpress editors, NullText is the text an editor shows while it holds no value, so
        /// these keys suit that role when bound to it.
        /// </summary>
        public static string VncPageView_Host_NullText {
            get {
                return GetResourceString("VncPageView_Host_NullText", null);
            }
        }
        public static string VncPageView_PersonalCredentials {
            get {
                return GetResourceString("VncPageView_PersonalCredentials", null);
            }
        }
        public static string VncPageView_Port {
            get {
                return GetResourceString("VncPageView_Port", null);
            }
        }
        /// <summary>
        /// For example, reading VncPageView_Port_NullText calls
        /// GetResourceString("VncPageView_Port_NullText", null) and returns exactly what that call
        /// gives. No default port or other value is built in here.
        /// </summary>
        public static string VncPageView_Port_NullText {
            get {
                return GetResourceString("VncPageView_Port_NullText", null);
            }
        }
        public static string VncPageView_Title {
            get {
                return GetResourceString("VncPageView_Title", null);
            }
        }
        /// <summary>
        /// The WebSettingsView_ keys belong to the browser settings screen. Browse and BrowseTitle
        /// are separate keys for a caption and a title, so either can be reworded without touching
        /// the other.
        /// </summary>
        public static string WebSettingsView_Browse {
            get {
                return GetResourceString("WebSettingsView_Browse", null);
            }
        }
        public static string WebSettingsView_BrowseTitle {
            get {
                return GetResourceString("WebSettingsView_BrowseTitle", null);
            }
        }
        /// <summary>
        /// ClearBrowsingData leads to two dialogs. The confirm dialog has a title, a message, and
        /// Yes and Cancel buttons, and the success dialog has a title and a message. Counting
        /// ClearBrowsingData itself, these seven keys are looked up one by one and each must exist
        /// under its full name.
        /// </summary>
        public static string WebSettingsView_ClearBrowsingData {
            get {
                return GetResourceString("WebSettingsView_ClearBrowsingData", null);
            }
        }
        public static string WebSettingsView_ClearBrowsingData_ConfirmDialog_CancelButton {
            get {
                return GetResourceString("WebSettingsView_ClearBrowsingData_ConfirmDialog_CancelButton", null);
            }
        }
        public static string WebSettingsView_ClearBrowsingData_ConfirmDialog_Message {
            get {
                return GetResourceString("WebSettingsView_ClearBrowsingData_ConfirmDialog_Message", null);
            }
        }
        public static string WebSettingsView_ClearBrowsingData_ConfirmDialog_Title {
            get {
                return GetResourceString("WebSettingsView_ClearBrowsingData_ConfirmDialog_Title", null);
            }
        }
        public static string WebSettingsView_ClearBrowsingData_ConfirmDialog_YesButton {
            get {
                return GetResourceString("WebSettingsView_ClearBrowsingData_ConfirmDialog_YesButton", null);
            }
        }
        public static string WebSettingsView_ClearBrowsingData_SuccessDialog_Message {
            get {
                return GetResourceString("WebSettingsView_ClearBrowsingData_SuccessDialog_Message", null);
            }
        }
        public static string WebSettingsView_ClearBrowsingData_SuccessDialog_Title {
            get {
                return GetResourceString("WebSettingsView_ClearBrowsingData_SuccessDialog_Title", null);
            }
        }
        public static string WebSettingsView_Description {
            get {
                return GetResourceString("WebSettingsView_Description", null);
            }
        }
        public static string WebSettingsView_DownloadDirectory {
            get {
                return GetResourceString("WebSettingsView_DownloadDirectory", null);
            }
        }
        public static string WebSettingsView_SaveButton {
            get {
                return GetResourceString("WebSettingsView_SaveButton", null);
            }
        }
        public static string WebSettingsView_Title {
            get {
                return GetResourceString("WebSettingsView_Title", null);
            }
        }
        /// <summary>
        /// The WebsiteConnectionPanelView_ keys cover the browser session panel. The three AutoType
        /// captions for username, password and TOTP are separate keys, and their group title is
        /// RibbonPageGroup_AutoType below.
        /// </summary>
        public static string WebsiteConnectionPanelView_AutoTypePassword {
            get {
                return GetResourceString("WebsiteConnectionPanelView_AutoTypePassword", null);
            }
        }
        public static string WebsiteConnectionPanelView_AutoTypeTOTP {
            get {
                return GetResourceString("WebsiteConnectionPanelView_AutoTypeTOTP", null);
            }
        }
        public static string WebsiteConnectionPanelView_AutoTypeUsername {
            get {
                return GetResourceString("WebsiteConnectionPanelView_AutoTypeUsername", null);
            }
        }
        public static string WebsiteConnectionPanelView_Close {
            get {
                return GetResourceString("WebsiteConnectionPanelView_Close", null);
            }
        }
        /// <summary>
        /// CloseTab, NewTab and UndockTab label tab actions, while Close labels the panel action.
        /// These keys differ only by suffix, so a slip in the suffix would look up another valid
        /// text without any compile error.
        /// </summary>
        public static string WebsiteConnectionPanelView_CloseTab {
            get {
                return GetResourceString("WebsiteConnectionPanelView_CloseTab", null);
            }
        }
        public static string WebsiteConnectionPanelView_EnterCredentials {
            get {
                return GetResourceString("WebsiteConnectionPanelView_EnterCredentials", null);
            }
        }
        /// <summary>
        /// ErrorOpeningWebsite and NoUrlError are two separate error texts. Neither getter receives
        /// the URL or the failure, so any detail shown with them has to come from the reader.
        /// </summary>
        public static string WebsiteConnectionPanelView_ErrorOpeningWebsite {
            get {
                return GetResourceString("WebsiteConnectionPanelView_ErrorOpeningWebsite", null);
            }
        }
        public static string WebsiteConnectionPanelView_NewTab {
            get {
                return GetResourceString("WebsiteConnectionPanelView_NewTab", null);
            }
        }
        public static string WebsiteConnectionPanelView_NoUrlError {
            get {
                return GetResourceString("WebsiteConnectionPanelView_NoUrlError", null);
            }
        }
        public static string WebsiteConnectionPanelView_Reconnect {
            get {
                return GetResourceString("WebsiteConnectionPanelView_Reconnect", null);
            }
        }
        public static string WebsiteConnectionPanelView_ReopenButton {
            get {
                return GetResourceString("WebsiteConnectionPanelView_ReopenButton", null);
            }
        }
        /// <summary>
        /// The Website ribbon has one page title and four group titles: AutoType, Connection,
        /// Session and Website. That is one group more than the VNC ribbon keys, which have Extras
        /// but neither AutoType nor Website.
        /// </summary>
        public static string WebsiteConnectionPanelView_RibbonPage_Actions {
            get {
                return GetResourceString("WebsiteConnectionPanelView_RibbonPage_Actions", null);
            }
        }
        public static string WebsiteConnectionPanelView_RibbonPageGroup_AutoType {
            get {
                return GetResourceString("WebsiteConnectionPanelView_RibbonPageGroup_AutoType", null);
            }
        }
        public static string WebsiteConnectionPanelView_RibbonPageGroup_Connection {
            get {
                return GetResourceString("WebsiteConnectionPanelView_RibbonPageGroup_Connection", null);
            }
        }
        public static string WebsiteConnectionPanelView_RibbonPageGroup_Session {
            get {
                return GetResourceString("WebsiteConnectionPanelView_RibbonPageGroup_Session", null);
            }
        }
        public static string WebsiteConnectionPanelView_RibbonPageGroup_Website {
            get {
                return GetResourceString("WebsiteConnectionPanelView_RibbonPageGroup_Website", null);
            }
        }
        public static string WebsiteConnectionPanelView_SaveAdHocConnection {
            get {
                return GetResourceString("WebsiteConnectionPanelView_SaveAdHocConnection", null);
            }
        }
        /// <summary>
        /// SessionNotes_Button, SaveAdHocConnection and Spinner repeat by name in the VNC panel
        /// group. The keys carry different prefixes, so editing the Website wording leaves the VNC
        /// texts as they are.
        /// </summary>
        public static string WebsiteConnectionPanelView_SessionNotes_Button {
            get {
                return GetResourceString("WebsiteConnectionPanelView_SessionNotes_Button", null);
            }
        }
        public static string WebsiteConnectionPanelView_Spinner {
            get {
                return GetResourceString("WebsiteConnectionPanelView_Spinner", null);
            }
        }
        public static string WebsiteConnectionPanelView_UndockTab {
            get {
                return GetResourceString("WebsiteConnectionPanelView_UndockTab", null);
            }
        }
        public static string WebsiteConnectionPanelView_WebSettings {
            get {
                return GetResourceString("WebsiteConnectionPanelView_WebSettings", null);
            }
        }
        /// <summary>
        /// WebsiteCredentialInput_ has Username, Password and Totp keys. Totp is spelled
        /// differently here from TOTP in other keys, so the literal must be copied exactly when key
        /// names are reused.
        /// </summary>
        public static string WebsiteCredentialInput_Password {
            get {
                return GetResourceString("WebsiteCredentialInput_Password", null);
            }
        }
        public static string WebsiteCredentialInput_Totp {
            get {
                return GetResourceString("WebsiteCredentialInput_Totp", null);
            }
        }
        public static string WebsiteCredentialInput_Username {
            get {
                return GetResourceString("WebsiteCredentialInput_Username", null);
            }
        }
        /// <summary>
        /// The WebsiteExtraPageView_ option captions use the setting key as their stem, as
        /// TOTPBehavior does with _Standard and _AppendToPassword. Each choice therefore has its
        /// own text, looked up independently.
        /// </summary>
        public static string WebsiteExtraPageView_AutoLogin {
            get {
                return GetResourceString("WebsiteExtraPageView_AutoLogin", null);
            }
        }
        public static string WebsiteExtraPageView_AutoLoginEnabled {
            get {
                return GetResourceString("WebsiteExtraPageView_AutoLoginEnabled", null);
            }
        }
        public static string WebsiteExtraPageView_AutoSubmit {
            get {
                return GetResourceString("WebsiteExtraPageView_AutoSubmit", null);
            }
        }
        /// <summary>
        /// IgnoreCertificateErrors sits next to the Security heading key. Both are label texts only
        /// and hold no setting value themselves.
        /// </summary>
        public static string WebsiteExtraPageView_IgnoreCertificateErrors {
            get {
                return GetResourceString("WebsiteExtraPageView_IgnoreCertificateErrors", null);
            }
        }
        public static string WebsiteExtraPageView_Security {
            get {
                return GetResourceString("WebsiteExtraPageView_Security", null);
            }
        }
        public static string WebsiteExtraPageView_Title {
            get {
                return GetResourceString("WebsiteExtraPageView_Title", null);
            }
        }
        public static string WebsiteExtraPageView_TOTPBehavior {
            get {
                return GetResourceString("WebsiteExtraPageView_TOTPBehavior", null);
            }
        }
        public static string WebsiteExtraPageView_TOTPBehavior_AppendToPassword {
            get {
                return GetResourceString("WebsiteExtraPageView_TOTPBehavior_AppendToPassword", null);
            }
        }
        public static string WebsiteExtraPageView_TOTPBehavior_Standard {
            get {
                return GetResourceString("WebsiteExtraPageView_TOTPBehavior_Standard", null);
            }
        }
        /// <summary>
        /// WebSessionMode has five choice captions: CreateNew, PersistedConnection,
        /// ShareWithinConnection, ShareWithinFolder and ShareWithinGroupFolder. Adding a choice
        /// means adding one more property and resource entry with the same stem.
        /// </summary>
        public static string WebsiteExtraPageView_WebSessionMode {
            get {
                return GetResourceString("WebsiteExtraPageView_WebSessionMode", null);
            }
        }
        public static string WebsiteExtraPageView_WebSessionMode_CreateNew {
            get {
                return GetResourceString("WebsiteExtraPageView_WebSessionMode_CreateNew", null);
            }
        }
        public static string WebsiteExtraPageView_WebSessionMode_PersistedConnection {
            get {
                return GetResourceString("WebsiteExtraPageView_WebSessionMode_PersistedConnection", null);
            }
        }
        public static string WebsiteExtraPageView_WebSessionMode_ShareWithinConnection {
            get {
                return GetResourceString("WebsiteExtraPageView_WebSessionMode_ShareWithinConnection", null);
            }
        }
        public static string WebsiteExtraPageView_WebSessionMode_ShareWithinFolder {
            get {
                return GetResourceString("WebsiteExtraPageView_WebSessionMode_ShareWithinFolder", null);
            }
        }
        public static string WebsiteExtraPageView_WebSessionMode_ShareWithinGroupFolder {
            get {
                return GetResourceString("WebsiteExtraPageView_WebSessionMode_ShareWithinGroupFolder", null);
            }
        }
        public static string WebsitePageView_AllowCredentialInheritance {
            get {
                return GetResourceString("WebsitePageView_AllowCredentialInheritance", null);
            }
        }
        public static string WebsitePageView_Credentials {
            get {
                return GetResourceString("WebsitePageView_Credentials", null);
            }
        }
        public static string WebsitePageView_GlobalCredentials {
            get {
                return GetResourceString("WebsitePageView_GlobalCredentials", null);
            }
        }
        public static string WebsitePageView_PersonalCredentials {
            get {
                return GetResourceString("WebsitePageView_PersonalCredentials", null);
            }
        }
        public static string WebsitePageView_Title {
            get {
                return GetResourceString("WebsitePageView_Title", null);
            }
        }
        public static string WebsitePageView_Url {
            get {
                return GetResourceString("WebsitePageView_Url", null);
            }
        }
        public static string WebsitePageView_Url_NullText {
            get {
                return GetResourceString("WebsitePageView_Url_NullText", null);
            }
        }
        /// <summary>
        /// UseOSAccount has no counterpart among the VNC page keys. Like the rest, it returns only
        /// the text found for its own key.
        /// </summary>
        public static string WebsitePageView_UseOSAccount {
            get {
                return GetResourceString("WebsitePageView_UseOSAccount", null);
            }
        }
        /// <summary>
        /// The WebsiteTabView_Navigation_ keys caption the tab's Back, Forward, Navigate and
        /// Downloads controls. Because each is fetched at read time, a reader that keeps the
        /// returned string will not see a later change in what GetResourceString returns.
        /// </summary>
        public static string WebsiteTabView_Navigation_Back {
            get {
                return GetResourceString("WebsiteTabView_Navigation_Back", null);
            }
        }
        public static string WebsiteTabView_Navigation_Downloads {
            get {
                return GetResourceString("WebsiteTabView_Navigation_Downloads", null);
            }
        }
        public static string WebsiteTabView_Navigation_Forward {
            get {
                return GetResourceString("WebsiteTabView_Navigation_Forward", null);
            }
        }
        public static string WebsiteTabView_Navigation_Navigate {
            get {
                return GetResourceString("WebsiteTabView_Navigation_Navigate", null);
            }
        }
        /// <summary>
        /// The TOTPError message and title are separate lookups. The getter adds neither the code
        /// nor any error detail to the text.
        /// </summary>
        public static string WebsiteTabView_TOTPError_Message {
            get {
                return GetResourceString("WebsiteTabView_TOTPError_Message", null);
            }
        }
        public static string WebsiteTabView_TOTPError_Title {
            get {
                return GetResourceString("WebsiteTabView_TOTPError_Title", null);
            }
        }
        /// <summary>
        /// The WindowsCredentialInput_ keys are a username and password pair kept apart from the
        /// VaultsView CopyWindows keys. A field label and a copy caption can therefore read
        /// differently.
        /// </summary>
        public static string WindowsCredentialInput_Password {
            get {
                return GetResourceString("WindowsCredentialInput_Password", null);
            }
        }
        public static string WindowsCredentialInput_Username {
            get {
                return GetResourceString("WindowsCredentialInput_Username", null);
            }
        }
    }
}
