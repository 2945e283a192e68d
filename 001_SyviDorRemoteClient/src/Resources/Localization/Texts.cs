/*
 * Maps fixed resource keys to interface text for either a chosen culture or the caller's UI
 * culture. One ResourceManager is created on first use and shared by every lookup. Each text
 * property calls GetResourceString with its own key, and that method asks the shared manager for
 * the string under Culture and falls back to a default when nothing is found. No property stores
 * its result, so every read repeats the lookup, and a change to Culture or to the thread's UI
 * culture shows on the next read. Each key literal is spelled exactly like the property that
 * passes it.
 */
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Permissions;
using SyviDor.Remote.Client.Resources.Localization;
namespace SyviDor.Remote.Client.Resources.Localization;
internal static partial class Texts
{
    /// <summary>
    /// Backing field for the shared manager. It stays null until ResourceManager is first read, so
    /// loading the class does no resource work.
    /// </summary>
    private static ResourceManager? s_resourceManager;
    /// <summary>
    /// Built from typeof(Texts), so the manager looks for resources whose base name is this type's
    /// full name, SyviDor.Remote.Client.Resources.Localization.Texts, in the assembly that holds
    /// the type. Renaming the class or moving it to another namespace changes the base name the
    /// compiled resources must carry.
    /// </summary>
    public static ResourceManager ResourceManager
    {
        get
        {
            // The null-coalescing assignment creates the manager lazily. The first call finds
            // null, builds a new instance, stores it and returns it. Every later call returns that
            // same instance, so loaded resource sets are kept by one manager for the whole
            // process.
            return s_resourceManager ?? (s_resourceManager = new(typeof(Texts)));
        }
    }
    /// <summary>
    /// When this is null, ResourceManager.GetString uses the calling thread's CurrentUICulture, so
    /// results follow that thread's language. Setting it forces one culture for every property at
    /// once. The lookup walks parent cultures: with fr-CA it tries fr-CA, then fr, then the neutral
    /// resources.
    /// </summary>
    public static CultureInfo? Culture { get; set; }
    /// <summary>
    /// Returns the text stored under resourceKey for Culture, or defaultValue when the manager
    /// yields null, so with no default the result can be null. The attribute tells nullable
    /// analysis that the result is non-null whenever a non-null default is passed. For example,
    /// GetResourceString("Missing", "?") gives "?" for an absent key, while
    /// GetResourceString("Missing") gives null. Keys match by exact name, so a misspelled key also
    /// gives null rather than throwing. The inlining attribute is a JIT hint and does not change
    /// results.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [return: System.Diagnostics.CodeAnalysis.NotNullIfNotNull("defaultValue")]
    internal static string? GetResourceString(string resourceKey, string? defaultValue = null)
        => ResourceManager.GetString(resourceKey, Culture) ?? defaultValue;
    /// <summary>
    /// Each property below passes a key spelled as its own name and no default, so a key absent
    /// from every resource set makes that property return null. When renaming a property or a
    /// resource entry, keep the literal and the entry name in step.
    /// </summary>
    public static string AboutView_Beta => GetResourceString("AboutView_Beta");
    public static string AboutView_Contact => GetResourceString("AboutView_Contact");
    public static string AboutView_Email_General => GetResourceString("AboutView_Email_General");
    public static string AboutView_Email_Sales => GetResourceString("AboutView_Email_Sales");
    public static string AboutView_IconsFrom => GetResourceString("AboutView_IconsFrom");
    public static string AboutView_Instructions => GetResourceString("AboutView_Instructions");
    public static string AboutView_OpenSource => GetResourceString("AboutView_OpenSource");
    public static string AboutView_Title => GetResourceString("AboutView_Title");
    public static string AboutView_Version => GetResourceString("AboutView_Version");
    public static string AboutView_Website => GetResourceString("AboutView_Website");
    /// <summary>
    /// Like all the others, these are looked up afresh on every read. A caller that reads a
    /// property once keeps the language active at that moment, and that copy does not change when
    /// Culture is set later.
    /// </summary>
    public static string AccessControlView_Add_Button => GetResourceString("AccessControlView_Add_Button");
    public static string AccessControlView_Group_Tooltip => GetResourceString("AccessControlView_Group_Tooltip");
    public static string AccessControlView_Groups_SubMenu => GetResourceString("AccessControlView_Groups_SubMenu");
    public static string AccessControlView_NoEntries_Text => GetResourceString("AccessControlView_NoEntries_Text");
    public static string AccessControlView_Permissions_ColumnHeader => GetResourceString("AccessControlView_Permissions_ColumnHeader");
    public static string AccessControlView_ReadOnlyAccess => GetResourceString("AccessControlView_ReadOnlyAccess");
    public static string AccessControlView_ReadWriteAccess => GetResourceString("AccessControlView_ReadWriteAccess");
    public static string AccessControlView_Remove_Button => GetResourceString("AccessControlView_Remove_Button");
    public static string AccessControlView_User_Tooltip => GetResourceString("AccessControlView_User_Tooltip");
    public static string AccessControlView_Users_SubMenu => GetResourceString("AccessControlView_Users_SubMenu");
    public static string AccessControlView_Who_ColumnHeader => GetResourceString("AccessControlView_Who_ColumnHeader");
    /// <summary>
    /// A validation message read through the same lookup as the view texts. Its language is set by
    /// Culture at the time it is read, not when the checked entries were created.
    /// </summary>
    public static string AccessControlViewModel_ValidateEntries_WriteAccessMissing => GetResourceString("AccessControlViewModel_ValidateEntries_WriteAccessMissing");
    /// <summary>
    /// The plain, _AdHoc and _VaultItem variants are three independent keys, and a lookup for one
    /// never falls back to a sibling. A variant missing from a specific culture falls back to the
    /// neutral text of that same key only.
    /// </summary>
    public static string ActionLogHelper_AdditionalAppConnected => GetResourceString("ActionLogHelper_AdditionalAppConnected");
    public static string ActionLogHelper_AdditionalAppConnected_AdHoc => GetResourceString("ActionLogHelper_AdditionalAppConnected_AdHoc");
    public static string ActionLogHelper_AdditionalAppConnected_VaultItem => GetResourceString("ActionLogHelper_AdditionalAppConnected_VaultItem");
    /// <summary>
    /// Each auto-type action has a short key and a separate _Message key. The two are fetched
    /// independently, so one may be translated while the other still comes from the neutral
    /// resources.
    /// </summary>
    public static string ActionLogHelper_AutoTypeRdpPassword => GetResourceString("ActionLogHelper_AutoTypeRdpPassword");
    public static string ActionLogHelper_AutoTypeRdpPassword_Message => GetResourceString("ActionLogHelper_AutoTypeRdpPassword_Message");
    public static string ActionLogHelper_AutoTypeSshPassword => GetResourceString("ActionLogHelper_AutoTypeSshPassword");
    public static string ActionLogHelper_AutoTypeSshPassword_Message => GetResourceString("ActionLogHelper_AutoTypeSshPassword_Message");
    public static string ActionLogHelper_AutoTypeWebsitePassword => GetResourceString("ActionLogHelper_AutoTypeWebsitePassword");
    public static string ActionLogHelper_AutoTypeWebsitePassword_Message => GetResourceString("ActionLogHelper_AutoTypeWebsitePassword_Message");
    /// <summary>
    /// Reading both the title and the message of a copy action costs two lookups, one per key. The
    /// shared manager keeps resource sets it has already loaded, so later keys for the same culture
    /// reuse them.
    /// </summary>
    public static string ActionLogHelper_CopyRdpPassword => GetResourceString("ActionLogHelper_CopyRdpPassword");
    public static string ActionLogHelper_CopyRdpPassword_Message => GetResourceString("ActionLogHelper_CopyRdpPassword_Message");
    public static string ActionLogHelper_CopySshPassword => GetResourceString("ActionLogHelper_CopySshPassword");
    public static string ActionLogHelper_CopySshPassword_Message => GetResourceString("ActionLogHelper_CopySshPassword_Message");
    public static string ActionLogHelper_CopyVncPassword => GetResourceString("ActionLogHelper_CopyVncPassword");
    public static string ActionLogHelper_CopyVncPassword_Message => GetResourceString("ActionLogHelper_CopyVncPassword_Message");
    public static string ActionLogHelper_CopyWindowsPassword => GetResourceString("ActionLogHelper_CopyWindowsPassword");
    public static string ActionLogHelper_CopyWindowsPassword_Message => GetResourceString("ActionLogHelper_CopyWindowsPassword_Message");
    /// <summary>
    /// Connect and disconnect events come in matching triplets for each session type. Adding a
    /// session type means adding every key in the same pattern, because nothing here builds one key
    /// from another.
    /// </summary>
    public static string ActionLogHelper_RdpConnected => GetResourceString("ActionLogHelper_RdpConnected");
    public static string ActionLogHelper_RdpConnected_AdHoc => GetResourceString("ActionLogHelper_RdpConnected_AdHoc");
    public static string ActionLogHelper_RdpConnected_VaultItem => GetResourceString("ActionLogHelper_RdpConnected_VaultItem");
    public static string ActionLogHelper_RdpDisconnected => GetResourceString("ActionLogHelper_RdpDisconnected");
    public static string ActionLogHelper_RdpDisconnected_AdHoc => GetResourceString("ActionLogHelper_RdpDisconnected_AdHoc");
    public static string ActionLogHelper_RdpDisconnected_VaultItem => GetResourceString("ActionLogHelper_RdpDisconnected_VaultItem");
    public static string ActionLogHelper_SshConnected => GetResourceString("ActionLogHelper_SshConnected");
    public static string ActionLogHelper_SshConnected_AdHoc => GetResourceString("ActionLogHelper_SshConnected_AdHoc");
    public static string ActionLogHelper_SshConnected_VaultItem => GetResourceString("ActionLogHelper_SshConnected_VaultItem");
    public static string ActionLogHelper_SshDisconnected => GetResourceString("ActionLogHelper_SshDisconnected");
    public static string ActionLogHelper_SshDisconnected_AdHoc => GetResourceString("ActionLogHelper_SshDisconnected_AdHoc");
    public static string ActionLogHelper_SshDisconnected_VaultItem => GetResourceString("ActionLogHelper_SshDisconnected_VaultItem");
    /// <summary>
    /// Same triplet shape as the other connect texts. The key literal is the only link to the
    /// resource entry, so it must match the entry name character for character.
    /// </summary>
    public static string ActionLogHelper_SupremoConnected => GetResourceString("ActionLogHelper_SupremoConnected");
    public static string ActionLogHelper_SupremoConnected_AdHoc => GetResourceString("ActionLogHelper_SupremoConnected_AdHoc");
    public static string ActionLogHelper_SupremoConnected_VaultItem => GetResourceString("ActionLogHelper_SupremoConnected_VaultItem");
    public static string ActionLogHelper_TeamViewerConnected => GetResourceString("ActionLogHelper_TeamViewerConnected");
    public static string ActionLogHelper_TeamViewerConnected_AdHoc => GetResourceString("ActionLogHelper_TeamViewerConnected_AdHoc");
    public static string ActionLogHelper_TeamViewerConnected_VaultItem => GetResourceString("ActionLogHelper_TeamViewerConnected_VaultItem");
    public static string ActionLogHelper_VncConnected => GetResourceString("ActionLogHelper_VncConnected");
    public static string ActionLogHelper_VncConnected_AdHoc => GetResourceString("ActionLogHelper_VncConnected_AdHoc");
    public static string ActionLogHelper_VncConnected_VaultItem => GetResourceString("ActionLogHelper_VncConnected_VaultItem");
    public static string ActionLogHelper_VncDisconnected => GetResourceString("ActionLogHelper_VncDisconnected");
    public static string ActionLogHelper_VncDisconnected_AdHoc => GetResourceString("ActionLogHelper_VncDisconnected_AdHoc");
    public static string ActionLogHelper_VncDisconnected_VaultItem => GetResourceString("ActionLogHelper_VncDisconnected_VaultItem");
    /// <summary>
    /// The website connect and disconnect texts close the per-event list. Each getter is an
    /// expression body with no stored value, so there is nothing to reset when the culture changes.
    /// </summary>
    public static string ActionLogHelper_WebsiteConnected => GetResourceString("ActionLogHelper_WebsiteConnected");
    public static string ActionLogHelper_WebsiteConnected_AdHoc => GetResourceString("ActionLogHelper_WebsiteConnected_AdHoc");
    public static string ActionLogHelper_WebsiteConnected_VaultItem => GetResourceString("ActionLogHelper_WebsiteConnected_VaultItem");
    public static string ActionLogHelper_WebsiteDisconnected => GetResourceString("ActionLogHelper_WebsiteDisconnected");
    public static string ActionLogHelper_WebsiteDisconnected_AdHoc => GetResourceString("ActionLogHelper_WebsiteDisconnected_AdHoc");
    public static string ActionLogHelper_WebsiteDisconnected_VaultItem => GetResourceString("ActionLogHelper_WebsiteDisconnected_VaultItem");
    /// <summary>
    /// Column and control texts for the activity-log view. Because each read does a fresh lookup, a
    /// header fetched once keeps its language until it is read again.
    /// </summary>
    public static string ActionLogsView_Action => GetResourceString("ActionLogsView_Action");
    public static string ActionLogsView_Description => GetResourceString("ActionLogsView_Description");
    public static string ActionLogsView_Export_Button => GetResourceString("ActionLogsView_Export_Button");
    public static string ActionLogsView_Instructions_Button => GetResourceString("ActionLogsView_Instructions_Button");
    /// <summary>
    /// The instructions come as separate button, message and title keys. The message is returned
    /// whole, so any line breaks or layout in it come from the resource entry itself.
    /// </summary>
    public static string ActionLogsView_Instructions_Message => GetResourceString("ActionLogsView_Instructions_Message");
    public static string ActionLogsView_Instructions_Title => GetResourceString("ActionLogsView_Instructions_Title");
    public static string ActionLogsView_LayoutPanel => GetResourceString("ActionLogsView_LayoutPanel");
    public static string ActionLogsView_Resource => GetResourceString("ActionLogsView_Resource");
    public static string ActionLogsView_RibbonPageGroup_Export => GetResourceString("ActionLogsView_RibbonPageGroup_Export");
    public static string ActionLogsView_RibbonPageGroup_General => GetResourceString("ActionLogsView_RibbonPageGroup_General");
    public static string ActionLogsView_Search => GetResourceString("ActionLogsView_Search");
    /// <summary>
    /// NullText entries are separate keys from the caption they pair with. For example,
    /// ActionLogsView_Search and ActionLogsView_Search_NullText are resolved by two different
    /// lookups.
    /// </summary>
    public static string ActionLogsView_Search_NullText => GetResourceString("ActionLogsView_Search_NullText");
    public static string ActionLogsView_TimeSpanFrom => GetResourceString("ActionLogsView_TimeSpanFrom");
    public static string ActionLogsView_TimeSpanTo => GetResourceString("ActionLogsView_TimeSpanTo");
    public static string ActionLogsView_Title => GetResourceString("ActionLogsView_Title");
    public static string ActionLogsView_User => GetResourceString("ActionLogsView_User");
    public static string ActionLogsView_When => GetResourceString("ActionLogsView_When");
    /// <summary>
    /// Export texts come back exactly as stored. Any structure a consumer expects inside them, such
    /// as separators in a dialog filter, has to be kept by every translation, because this lookup
    /// returns the text unchanged.
    /// </summary>
    public static string ActionLogsViewModel_Export_DefaultFileName => GetResourceString("ActionLogsViewModel_Export_DefaultFileName");
    public static string ActionLogsViewModel_Export_DialogFilter => GetResourceString("ActionLogsViewModel_Export_DialogFilter");
    public static string ActionLogsViewModel_Export_DialogTitle => GetResourceString("ActionLogsViewModel_Export_DialogTitle");
    /// <summary>
    /// Credential captions for additional applications. There is one static Culture shared by every
    /// property in the class, so it applies to all of these together.
    /// </summary>
    public static string AdditionalAppCredentialInput_Domain => GetResourceString("AdditionalAppCredentialInput_Domain");
    public static string AdditionalAppCredentialInput_Password => GetResourceString("AdditionalAppCredentialInput_Password");
    public static string AdditionalAppCredentialInput_Username => GetResourceString("AdditionalAppCredentialInput_Username");
    /// <summary>
    /// The management view's keys carry the view name as a prefix, and the prefix is part of each
    /// key. Renaming the view without changing these literals keeps the old resource entries in
    /// use.
    /// </summary>
    public static string AdditionalAppManagementView_CommandLineArguments => GetResourceString("AdditionalAppManagementView_CommandLineArguments");
    public static string AdditionalAppManagementView_CommandLineArguments_HelpButton => GetResourceString("AdditionalAppManagementView_CommandLineArguments_HelpButton");
    public static string AdditionalAppManagementView_CreateNew => GetResourceString("AdditionalAppManagementView_CreateNew");
    public static string AdditionalAppManagementView_Data => GetResourceString("AdditionalAppManagementView_Data");
    public static string AdditionalAppManagementView_Delete => GetResourceString("AdditionalAppManagementView_Delete");
    /// <summary>
    /// The delete confirmation uses four keys: title, message and both button captions, each
    /// resolved separately. A partly translated culture can therefore show the buttons in one
    /// language and the message in another.
    /// </summary>
    public static string AdditionalAppManagementView_Delete_Cancel => GetResourceString("AdditionalAppManagementView_Delete_Cancel");
    public static string AdditionalAppManagementView_Delete_Message => GetResourceString("AdditionalAppManagementView_Delete_Message");
    public static string AdditionalAppManagementView_Delete_Title => GetResourceString("AdditionalAppManagementView_Delete_Title");
    public static string AdditionalAppManagementView_Delete_Yes => GetResourceString("AdditionalAppManagementView_Delete_Yes");
    /// <summary>
    /// Each field caption has a matching _NullText key. Both go through GetResourceString without a
    /// default, so an absent entry produces null for that one caption only.
    /// </summary>
    public static string AdditionalAppManagementView_Fields => GetResourceString("AdditionalAppManagementView_Fields");
    public static string AdditionalAppManagementView_Fields_Domain => GetResourceString("AdditionalAppManagementView_Fields_Domain");
    public static string AdditionalAppManagementView_Fields_Domain_NullText => GetResourceString("AdditionalAppManagementView_Fields_Domain_NullText");
    public static string AdditionalAppManagementView_Fields_Host => GetResourceString("AdditionalAppManagementView_Fields_Host");
    public static string AdditionalAppManagementView_Fields_Host_NullText => GetResourceString("AdditionalAppManagementView_Fields_Host_NullText");
    public static string AdditionalAppManagementView_Fields_Instructions => GetResourceString("AdditionalAppManagementView_Fields_Instructions");
    public static string AdditionalAppManagementView_Fields_Password => GetResourceString("AdditionalAppManagementView_Fields_Password");
    public static string AdditionalAppManagementView_Fields_Password_NullText => GetResourceString("AdditionalAppManagementView_Fields_Password_NullText");
    public static string AdditionalAppManagementView_Fields_Port => GetResourceString("AdditionalAppManagementView_Fields_Port");
    public static string AdditionalAppManagementView_Fields_Port_NullText => GetResourceString("AdditionalAppManagementView_Fields_Port_NullText");
    public static string AdditionalAppManagementView_Fields_Username => GetResourceString("AdditionalAppManagementView_Fields_Username");
    public static string AdditionalAppManagementView_Fields_Username_NullText => GetResourceString("AdditionalAppManagementView_Fields_Username_NullText");
    public static string AdditionalAppManagementView_Icon => GetResourceString("AdditionalAppManagementView_Icon");
    public static string AdditionalAppManagementView_Instructions_Button => GetResourceString("AdditionalAppManagementView_Instructions_Button");
    public static string AdditionalAppManagementView_Instructions_Message => GetResourceString("AdditionalAppManagementView_Instructions_Message");
    public static string AdditionalAppManagementView_Instructions_Title => GetResourceString("AdditionalAppManagementView_Instructions_Title");
    public static string AdditionalAppManagementView_LayoutPanel => GetResourceString("AdditionalAppManagementView_LayoutPanel");
    public static string AdditionalAppManagementView_Name => GetResourceString("AdditionalAppManagementView_Name");
    public static string AdditionalAppManagementView_Path => GetResourceString("AdditionalAppManagementView_Path");
    public static string AdditionalAppManagementView_Path_Button_ToolTip => GetResourceString("AdditionalAppManagementView_Path_Button_ToolTip");
    public static string AdditionalAppManagementView_Path_NullText => GetResourceString("AdditionalAppManagementView_Path_NullText");
    public static string AdditionalAppManagementView_Refresh => GetResourceString("AdditionalAppManagementView_Refresh");
    public static string AdditionalAppManagementView_RevertChanges => GetResourceString("AdditionalAppManagementView_RevertChanges");
    public static string AdditionalAppManagementView_RibbonPageGroup_General => GetResourceString("AdditionalAppManagementView_RibbonPageGroup_General");
    public static string AdditionalAppManagementView_RibbonPageGroup_Selected => GetResourceString("AdditionalAppManagementView_RibbonPageGroup_Selected");
    public static string AdditionalAppManagementView_Save => GetResourceString("AdditionalAppManagementView_Save");
    public static string AdditionalAppManagementView_SaveAll => GetResourceString("AdditionalAppManagementView_SaveAll");
    public static string AdditionalAppManagementView_SelectPath => GetResourceString("AdditionalAppManagementView_SelectPath");
    /// <summary>
    /// The file mask is returned exactly as stored, with no culture-specific formatting applied by
    /// this class.
    /// </summary>
    public static string AdditionalAppManagementView_SelectPath_FileMask => GetResourceString("AdditionalAppManagementView_SelectPath_FileMask");
    public static string AdditionalAppManagementView_Title => GetResourceString("AdditionalAppManagementView_Title");
    /// <summary>
    /// The unsaved-changes prompt follows the same title, message and button pattern as the delete
    /// prompt, but uses its own independent keys.
    /// </summary>
    public static string AdditionalAppManagementView_UnsavedChanges_Cancel => GetResourceString("AdditionalAppManagementView_UnsavedChanges_Cancel");
    public static string AdditionalAppManagementView_UnsavedChanges_Message => GetResourceString("AdditionalAppManagementView_UnsavedChanges_Message");
    public static string AdditionalAppManagementView_UnsavedChanges_Title => GetResourceString("AdditionalAppManagementView_UnsavedChanges_Title");
    public static string AdditionalAppManagementView_UnsavedChanges_YesRevert => GetResourceString("AdditionalAppManagementView_UnsavedChanges_YesRevert");
    public static string AdditionalAppManagementView_UnsavedChangesDot => GetResourceString("AdditionalAppManagementView_UnsavedChangesDot");
    /// <summary>
    /// Page texts for a single additional app are kept apart from the management view's keys even
    /// where the captions look alike, so changing one entry leaves the other untouched.
    /// </summary>
    public static string AdditionalAppPageView_Credentials => GetResourceString("AdditionalAppPageView_Credentials");
    public static string AdditionalAppPageView_Data => GetResourceString("AdditionalAppPageView_Data");
    public static string AdditionalAppPageView_GlobalCredentials => GetResourceString("AdditionalAppPageView_GlobalCredentials");
    public static string AdditionalAppPageView_Host => GetResourceString("AdditionalAppPageView_Host");
    public static string AdditionalAppPageView_Host_NullText => GetResourceString("AdditionalAppPageView_Host_NullText");
    public static string AdditionalAppPageView_PersonalCredentials => GetResourceString("AdditionalAppPageView_PersonalCredentials");
    public static string AdditionalAppPageView_Port => GetResourceString("AdditionalAppPageView_Port");
    public static string AdditionalAppPageView_Port_NullText => GetResourceString("AdditionalAppPageView_Port_NullText");
    /// <summary>
    /// An error text read through the same lookup. Its language is decided when the property is
    /// read.
    /// </summary>
    public static string AdditionalAppService_ExeNotFound => GetResourceString("AdditionalAppService_ExeNotFound");
    /// <summary>
    /// Ad hoc connection texts. Each connection type has its own keys, so adding a type needs new
    /// entries and new properties here.
    /// </summary>
    public static string AdHocConnectionView_Connect => GetResourceString("AdHocConnectionView_Connect");
    public static string AdHocConnectionView_FileBrowser_Title => GetResourceString("AdHocConnectionView_FileBrowser_Title");
    public static string AdHocConnectionView_FileBrowserType => GetResourceString("AdHocConnectionView_FileBrowserType");
    public static string AdHocConnectionView_FileBrowserType_NullText => GetResourceString("AdHocConnectionView_FileBrowserType_NullText");
    public static string AdHocConnectionView_FtpsSecurityMode => GetResourceString("AdHocConnectionView_FtpsSecurityMode");
    public static string AdHocConnectionView_Host => GetResourceString("AdHocConnectionView_Host");
    public static string AdHocConnectionView_Host_NullText => GetResourceString("AdHocConnectionView_Host_NullText");
    public static string AdHocConnectionView_Instructions => GetResourceString("AdHocConnectionView_Instructions");
    public static string AdHocConnectionView_Port => GetResourceString("AdHocConnectionView_Port");
    /// <summary>
    /// The port captions are ordinary keys. The numbers in some of their names are only part of the
    /// key text and are never read or parsed by this class.
    /// </summary>
    public static string AdHocConnectionView_Port_Default => GetResourceString("AdHocConnectionView_Port_Default");
    public static string AdHocConnectionView_Port_NullText => GetResourceString("AdHocConnectionView_Port_NullText");
    public static string AdHocConnectionView_Port_Standard21 => GetResourceString("AdHocConnectionView_Port_Standard21");
    public static string AdHocConnectionView_Port_Standard22 => GetResourceString("AdHocConnectionView_Port_Standard22");
    public static string AdHocConnectionView_Port_Standard990 => GetResourceString("AdHocConnectionView_Port_Standard990");
    public static string AdHocConnectionView_Rdp_Title => GetResourceString("AdHocConnectionView_Rdp_Title");
    public static string AdHocConnectionView_Ssh_Title => GetResourceString("AdHocConnectionView_Ssh_Title");
    public static string AdHocConnectionView_Supremo_Title => GetResourceString("AdHocConnectionView_Supremo_Title");
    public static string AdHocConnectionView_SupremoId => GetResourceString("AdHocConnectionView_SupremoId");
    public static string AdHocConnectionView_SupremoId_NullText => GetResourceString("AdHocConnectionView_SupremoId_NullText");
    public static string AdHocConnectionView_TeamViewer_Title => GetResourceString("AdHocConnectionView_TeamViewer_Title");
    public static string AdHocConnectionView_TeamViewerId => GetResourceString("AdHocConnectionView_TeamViewerId");
    public static string AdHocConnectionView_TeamViewerId_NullText => GetResourceString("AdHocConnectionView_TeamViewerId_NullText");
    public static string AdHocConnectionView_Title => GetResourceString("AdHocConnectionView_Title");
    public static string AdHocConnectionView_Type => GetResourceString("AdHocConnectionView_Type");
    public static string AdHocConnectionView_Type_NullText => GetResourceString("AdHocConnectionView_Type_NullText");
    public static string AdHocConnectionView_Url => GetResourceString("AdHocConnectionView_Url");
    public static string AdHocConnectionView_Url_NullText => GetResourceString("AdHocConnectionView_Url_NullText");
    public static string AdHocConnectionView_Vnc_Title => GetResourceString("AdHocConnectionView_Vnc_Title");
    public static string AdHocConnectionView_Website_Title => GetResourceString("AdHocConnectionView_Website_Title");
    /// <summary>
    /// Connection and sign-in status texts. They share the single static Culture, so setting it in
    /// one place changes these messages wherever they are next read.
    /// </summary>
    public static string ApiClient_Connected => GetResourceString("ApiClient_Connected");
    public static string ApiClient_ConnectionError => GetResourceString("ApiClient_ConnectionError");
    public static string ApiClient_LoginError => GetResourceString("ApiClient_LoginError");
    public static string ApiClient_LoginExpired => GetResourceString("ApiClient_LoginExpired");
    public static string ApiClient_NetworkError => GetResourceString("ApiClient_NetworkError");
    public static string ApiClient_NotConnected => GetResourceString("ApiClient_NotConnected");
    public static string ApiClient_NotLoggedIn => GetResourceString("ApiClient_NotLoggedIn");
    public static string ApiClient_OidcNotAvailable => GetResourceString("ApiClient_OidcNotAvailable");
    public static string ApiClient_OidcTitle => GetResourceString("ApiClient_OidcTitle");
    public static string ApiClient_UnexpectedError => GetResourceString("ApiClient_UnexpectedError");
    /// <summary>
    /// Exception texts resolve through the same ResourceManager as the interface texts, so a
    /// message comes out in whatever language is active when it is read.
    /// </summary>
    public static string ApiException_Message => GetResourceString("ApiException_Message");
    public static string ArgumentException_RDPInvalidRange => GetResourceString("ArgumentException_RDPInvalidRange");
    /// <summary>
    /// The password-change view keeps its required-field messages under their own _IsRequired keys,
    /// separate from the caption and NullText keys of the same field.
    /// </summary>
    public static string ChangeMyPasswordView_CurrentPassword => GetResourceString("ChangeMyPasswordView_CurrentPassword");
    public static string ChangeMyPasswordView_CurrentPassword_IsRequired => GetResourceString("ChangeMyPasswordView_CurrentPassword_IsRequired");
    public static string ChangeMyPasswordView_CurrentPassword_NullText => GetResourceString("ChangeMyPasswordView_CurrentPassword_NullText");
    public static string ChangeMyPasswordView_Instructions => GetResourceString("ChangeMyPasswordView_Instructions");
    public static string ChangeMyPasswordView_NewPassword => GetResourceString("ChangeMyPasswordView_NewPassword");
    public static string ChangeMyPasswordView_NewPassword_IsRequired => GetResourceString("ChangeMyPasswordView_NewPassword_IsRequired");
    public static string ChangeMyPasswordView_NewPassword_NullText => GetResourceString("ChangeMyPasswordView_NewPassword_NullText");
    public static string ChangeMyPasswordView_OkButton => GetResourceString("ChangeMyPasswordView_OkButton");
    public static string ChangeMyPasswordView_Spinner => GetResourceString("ChangeMyPasswordView_Spinner");
    /// <summary>
    /// The success title and message are separate keys, read independently of each other.
    /// </summary>
    public static string ChangeMyPasswordView_Success_Message => GetResourceString("ChangeMyPasswordView_Success_Message");
    public static string ChangeMyPasswordView_Success_Title => GetResourceString("ChangeMyPasswordView_Success_Title");
    public static string ChangeMyPasswordView_Title => GetResourceString("ChangeMyPasswordView_Title");
    /// <summary>
    /// This second password-change view uses its own ChangePasswordView prefix, so its entries are
    /// separate from the ChangeMyPasswordView entries even where the wording matches.
    /// </summary>
    public static string ChangePasswordView_Instructions => GetResourceString("ChangePasswordView_Instructions");
    public static string ChangePasswordView_NewPassword => GetResourceString("ChangePasswordView_NewPassword");
    public static string ChangePasswordView_NewPassword_NullText => GetResourceString("ChangePasswordView_NewPassword_NullText");
    public static string ChangePasswordView_OkButton => GetResourceString("ChangePasswordView_OkButton");
    public static string ChangePasswordView_Spinner => GetResourceString("ChangePasswordView_Spinner");
    public static string ChangePasswordView_Success_Message => GetResourceString("ChangePasswordView_Success_Message");
    /// <summary>
    /// Last key in the list. As with every property here, the result depends on Culture, with
    /// CurrentUICulture used when it is null and the neutral resources used when the specific
    /// culture lacks the key.
    /// </summary>
    public static string ChangePasswordView_Success_Title => GetResourceString("ChangePasswordView_Success_Title");
}
