#pragma warning disable 1591

namespace SyviDor.Remote.Client.Resources.Localization {

    static internal partial class Texts {

        public static string ShellView_Users => GetResourceString("ShellView_Users");

        public static string SplashScreen_ConnectingToServer => GetResourceString("SplashScreen_ConnectingToServer");

        public static string SplashScreen_CreatingUserInterface => GetResourceString("SplashScreen_CreatingUserInterface");

        public static string SplashScreen_LoadingTheme => GetResourceString("SplashScreen_LoadingTheme");

        public static string SplashScreen_Subtitle => GetResourceString("SplashScreen_Subtitle");

        public static string SshConnectionPanelView_AutoTypeClipboard => GetResourceString("SshConnectionPanelView_AutoTypeClipboard");

        public static string SshConnectionPanelView_AutoTypeCredentials => GetResourceString("SshConnectionPanelView_AutoTypeCredentials");

        public static string SshConnectionPanelView_AutoTypePassword => GetResourceString("SshConnectionPanelView_AutoTypePassword");

        public static string SshConnectionPanelView_AutoTypeTOTP => GetResourceString("SshConnectionPanelView_AutoTypeTOTP");

        public static string SshConnectionPanelView_AutoTypeUsername => GetResourceString("SshConnectionPanelView_AutoTypeUsername");

        public static string SshConnectionPanelView_Button_Cancel => GetResourceString("SshConnectionPanelView_Button_Cancel");

        public static string SshConnectionPanelView_Button_Connect => GetResourceString("SshConnectionPanelView_Button_Connect");

        public static string SshConnectionPanelView_Button_ConnectAndSave => GetResourceString("SshConnectionPanelView_Button_ConnectAndSave");

        public static string SshConnectionPanelView_Button_ConnectOnly => GetResourceString("SshConnectionPanelView_Button_ConnectOnly");

        public static string SshConnectionPanelView_Clipboard => GetResourceString("SshConnectionPanelView_Clipboard");

        public static string SshConnectionPanelView_Close => GetResourceString("SshConnectionPanelView_Close");

        public static string SshConnectionPanelView_ConnectionFailed => GetResourceString("SshConnectionPanelView_ConnectionFailed");

        public static string SshConnectionPanelView_ConnectionLost => GetResourceString("SshConnectionPanelView_ConnectionLost");

        public static string SshConnectionPanelView_CopyHost => GetResourceString("SshConnectionPanelView_CopyHost");

        public static string SshConnectionPanelView_CopyName => GetResourceString("SshConnectionPanelView_CopyName");

        public static string SshConnectionPanelView_CopyPassword => GetResourceString("SshConnectionPanelView_CopyPassword");

        public static string SshConnectionPanelView_CopyUsername => GetResourceString("SshConnectionPanelView_CopyUsername");

        public static string SshConnectionPanelView_Error_NoCredentials => GetResourceString("SshConnectionPanelView_Error_NoCredentials");

        public static string SshConnectionPanelView_Error_TOTPNotAvailable_Message => GetResourceString("SshConnectionPanelView_Error_TOTPNotAvailable_Message");

        public static string SshConnectionPanelView_Error_TOTPNotAvailable_Title => GetResourceString("SshConnectionPanelView_Error_TOTPNotAvailable_Title");

        public static string SshConnectionPanelView_Error_UnknownFingerprint => GetResourceString("SshConnectionPanelView_Error_UnknownFingerprint");

        public static string SshConnectionPanelView_Error_WrongFingerprint => GetResourceString("SshConnectionPanelView_Error_WrongFingerprint");

        public static string SshConnectionPanelView_Extras => GetResourceString("SshConnectionPanelView_Extras");

        public static string SshConnectionPanelView_Logout => GetResourceString("SshConnectionPanelView_Logout");

        public static string SshConnectionPanelView_Ping => GetResourceString("SshConnectionPanelView_Ping");

        public static string SshConnectionPanelView_Reconnect => GetResourceString("SshConnectionPanelView_Reconnect");

        public static string SshConnectionPanelView_RibbonPage_Actions => GetResourceString("SshConnectionPanelView_RibbonPage_Actions");

        public static string SshConnectionPanelView_RibbonPageGroup_AutoType => GetResourceString("SshConnectionPanelView_RibbonPageGroup_AutoType");

        public static string SshConnectionPanelView_RibbonPageGroup_Connection => GetResourceString("SshConnectionPanelView_RibbonPageGroup_Connection");

        public static string SshConnectionPanelView_RibbonPageGroup_Extras => GetResourceString("SshConnectionPanelView_RibbonPageGroup_Extras");

        public static string SshConnectionPanelView_RibbonPageGroup_Session => GetResourceString("SshConnectionPanelView_RibbonPageGroup_Session");

        public static string SshConnectionPanelView_RibbonPageGroup_Zoom => GetResourceString("SshConnectionPanelView_RibbonPageGroup_Zoom");

        public static string SshConnectionPanelView_SaveAdHocConnection => GetResourceString("SshConnectionPanelView_SaveAdHocConnection");

        public static string SshConnectionPanelView_SecurityRisk_WrongFingerprint_AdHoc_Message => GetResourceString("SshConnectionPanelView_SecurityRisk_WrongFingerprint_AdHoc_Message");

        public static string SshConnectionPanelView_SecurityRisk_WrongFingerprint_Message => GetResourceString("SshConnectionPanelView_SecurityRisk_WrongFingerprint_Message");

        public static string SshConnectionPanelView_SecurityRisk_WrongFingerprint_Title => GetResourceString("SshConnectionPanelView_SecurityRisk_WrongFingerprint_Title");

        public static string SshConnectionPanelView_SecurityWarning_UnknownFingerprint => GetResourceString("SshConnectionPanelView_SecurityWarning_UnknownFingerprint");

        public static string SshConnectionPanelView_SecurityWarning_UnknownFingerprint_AdHoc_Message => GetResourceString("SshConnectionPanelView_SecurityWarning_UnknownFingerprint_AdHoc_Message");

        public static string SshConnectionPanelView_SecurityWarning_UnknownFingerprint_Message => GetResourceString("SshConnectionPanelView_SecurityWarning_UnknownFingerprint_Message");

        public static string SshConnectionPanelView_SessionNotes_Button => GetResourceString("SshConnectionPanelView_SessionNotes_Button");

        public static string SshConnectionPanelView_SftpBrowserPanel_Caption => GetResourceString("SshConnectionPanelView_SftpBrowserPanel_Caption");

        public static string SshConnectionPanelView_Spinner => GetResourceString("SshConnectionPanelView_Spinner");

        public static string SshConnectionPanelView_TerminalPanel_Caption => GetResourceString("SshConnectionPanelView_TerminalPanel_Caption");

        public static string SshConnectionPanelView_TryAgain => GetResourceString("SshConnectionPanelView_TryAgain");

        public static string SshConnectionPanelView_ZoomIn => GetResourceString("SshConnectionPanelView_ZoomIn");

        public static string SshConnectionPanelView_ZoomOut => GetResourceString("SshConnectionPanelView_ZoomOut");

        public static string SshCredentialInput_Password => GetResourceString("SshCredentialInput_Password");

        public static string SshCredentialInput_PrivateKey => GetResourceString("SshCredentialInput_PrivateKey");

        public static string SshCredentialInput_Totp => GetResourceString("SshCredentialInput_Totp");

        public static string SshCredentialInput_Username => GetResourceString("SshCredentialInput_Username");

        public static string SshExtraPageView_ActivateFileBrowser => GetResourceString("SshExtraPageView_ActivateFileBrowser");

        public static string SshExtraPageView_ActivateFileBrowser_Description => GetResourceString("SshExtraPageView_ActivateFileBrowser_Description");

        public static string SshExtraPageView_AutoSwitchToRoot => GetResourceString("SshExtraPageView_AutoSwitchToRoot");

        public static string SshExtraPageView_AutoSwitchToRoot_Description => GetResourceString("SshExtraPageView_AutoSwitchToRoot_Description");

        public static string SshExtraPageView_Fingerprint => GetResourceString("SshExtraPageView_Fingerprint");

        public static string SshExtraPageView_Fingerprint_NullText => GetResourceString("SshExtraPageView_Fingerprint_NullText");

        public static string SshExtraPageView_Security => GetResourceString("SshExtraPageView_Security");

        public static string SshExtraPageView_Title => GetResourceString("SshExtraPageView_Title");

        public static string SshPageView_AllowCredentialInheritance => GetResourceString("SshPageView_AllowCredentialInheritance");

        public static string SshPageView_Credentials => GetResourceString("SshPageView_Credentials");

        public static string SshPageView_GlobalCredentials => GetResourceString("SshPageView_GlobalCredentials");

        public static string SshPageView_Host => GetResourceString("SshPageView_Host");

        public static string SshPageView_Host_NullText => GetResourceString("SshPageView_Host_NullText");

        public static string SshPageView_PersonalCredentials => GetResourceString("SshPageView_PersonalCredentials");

        public static string SshPageView_Port => GetResourceString("SshPageView_Port");

        public static string SshPageView_Port_NullText => GetResourceString("SshPageView_Port_NullText");

        public static string SshPageView_Title => GetResourceString("SshPageView_Title");

        public static string SupremoCredentialInput_Password => GetResourceString("SupremoCredentialInput_Password");

        public static string SupremoPageView_Credentials => GetResourceString("SupremoPageView_Credentials");

        public static string SupremoPageView_SupremoCredentials => GetResourceString("SupremoPageView_SupremoCredentials");

        public static string SupremoPageView_SupremoId => GetResourceString("SupremoPageView_SupremoId");

        public static string SupremoPageView_SupremoId_NullText => GetResourceString("SupremoPageView_SupremoId_NullText");

        public static string SupremoPageView_Title => GetResourceString("SupremoPageView_Title");

        public static string SupremoPageView_WindowsCredentials => GetResourceString("SupremoPageView_WindowsCredentials");

        public static string SupremoService_Error => GetResourceString("SupremoService_Error");

        public static string SupremoService_NoIdError => GetResourceString("SupremoService_NoIdError");

        public static string SupremoService_NotFoundError => GetResourceString("SupremoService_NotFoundError");

        public static string TeamViewerCredentialInput_Password => GetResourceString("TeamViewerCredentialInput_Password");

        public static string TeamViewerPageView_Credentials => GetResourceString("TeamViewerPageView_Credentials");

        public static string TeamViewerPageView_TeamViewerCredentials => GetResourceString("TeamViewerPageView_TeamViewerCredentials");

        public static string TeamViewerPageView_TeamViewerId => GetResourceString("TeamViewerPageView_TeamViewerId");

        public static string TeamViewerPageView_TeamViewerId_NullText => GetResourceString("TeamViewerPageView_TeamViewerId_NullText");

        public static string TeamViewerPageView_Title => GetResourceString("TeamViewerPageView_Title");

        public static string TeamViewerPageView_WindowsCredentials => GetResourceString("TeamViewerPageView_WindowsCredentials");

        public static string TeamViewerService_Error => GetResourceString("TeamViewerService_Error");

        public static string TeamViewerService_NoIdAvailable => GetResourceString("TeamViewerService_NoIdAvailable");

        public static string TeamViewerService_NotFoundError => GetResourceString("TeamViewerService_NotFoundError");

        public static string ToolsService_PingError => GetResourceString("ToolsService_PingError");

        public static string ToolsService_StartRdpExternally_NoHost => GetResourceString("ToolsService_StartRdpExternally_NoHost");

        public static string TotpContainer_Placeholder => GetResourceString("TotpContainer_Placeholder");

        public static string TotpInput_Algorithm => GetResourceString("TotpInput_Algorithm");

        public static string TotpInput_Algorithm_Sha1 => GetResourceString("TotpInput_Algorithm_Sha1");

        public static string TotpInput_Algorithm_Sha256 => GetResourceString("TotpInput_Algorithm_Sha256");

        public static string TotpInput_Algorithm_Sha512 => GetResourceString("TotpInput_Algorithm_Sha512");

        public static string TotpInput_Digits => GetResourceString("TotpInput_Digits");

        public static string TotpInput_EditSettings => GetResourceString("TotpInput_EditSettings");

        public static string TotpInput_Period => GetResourceString("TotpInput_Period");

        public static string TransferProgressView_Speed => GetResourceString("TransferProgressView_Speed");

        public static string TransferProgressView_Upload_BytesTransferred => GetResourceString("TransferProgressView_Upload_BytesTransferred");

        public static string TransferProgressView_Upload_Speed => GetResourceString("TransferProgressView_Upload_Speed");

        public static string TransferProgressView_Upload_Title => GetResourceString("TransferProgressView_Upload_Title");

        public static string TransferProgressViewModel_Cancel_Button => GetResourceString("TransferProgressViewModel_Cancel_Button");

        public static string TransferProgressViewModel_Close_Button => GetResourceString("TransferProgressViewModel_Close_Button");

        public static string TrayIcon_About => GetResourceString("TrayIcon_About");

        public static string TrayIcon_Quit => GetResourceString("TrayIcon_Quit");

        public static string UpdateAvailableView_BetaChannel => GetResourceString("UpdateAvailableView_BetaChannel");

        public static string UpdateAvailableView_DownloadUpdate => GetResourceString("UpdateAvailableView_DownloadUpdate");

        public static string UpdateAvailableView_InstalledVersion => GetResourceString("UpdateAvailableView_InstalledVersion");

        public static string UpdateAvailableView_InstallUpdate => GetResourceString("UpdateAvailableView_InstallUpdate");

        public static string UpdateAvailableView_LatestVersion => GetResourceString("UpdateAvailableView_LatestVersion");

        public static string UpdateAvailableView_ReleaseChannel => GetResourceString("UpdateAvailableView_ReleaseChannel");

        public static string UpdateAvailableView_ReleaseNotes => GetResourceString("UpdateAvailableView_ReleaseNotes");

        public static string UpdateAvailableView_SelectSaveLocation => GetResourceString("UpdateAvailableView_SelectSaveLocation");

        public static string UpdateAvailableView_ServerInstallerFileName => GetResourceString("UpdateAvailableView_ServerInstallerFileName");

        public static string UpdateAvailableView_StableChannel => GetResourceString("UpdateAvailableView_StableChannel");

        public static string UpdateAvailableView_StableIsNewer_Message => GetResourceString("UpdateAvailableView_StableIsNewer_Message");

        public static string UpdateAvailableView_StableIsNewer_Title => GetResourceString("UpdateAvailableView_StableIsNewer_Title");

        public static string UpdateAvailableView_StableVersion => GetResourceString("UpdateAvailableView_StableVersion");

        public static string UpdateAvailableView_Status => GetResourceString("UpdateAvailableView_Status");

        public static string UpdateAvailableView_StatusAvailable => GetResourceString("UpdateAvailableView_StatusAvailable");

        public static string UpdateAvailableView_StatusCurrent => GetResourceString("UpdateAvailableView_StatusCurrent");

        public static string UpdateAvailableView_Title => GetResourceString("UpdateAvailableView_Title");

        public static string UpdateAvailableView_Unknown => GetResourceString("UpdateAvailableView_Unknown");

        public static string UpdateAvailableView_ZipFilesFilter => GetResourceString("UpdateAvailableView_ZipFilesFilter");

        public static string UpdatePleasantPasswordView_ConfirmPassword_Label => GetResourceString("UpdatePleasantPasswordView_ConfirmPassword_Label");

        public static string UpdatePleasantPasswordView_Description => GetResourceString("UpdatePleasantPasswordView_Description");

        public static string UpdatePleasantPasswordView_Name_Label => GetResourceString("UpdatePleasantPasswordView_Name_Label");

        public static string UpdatePleasantPasswordView_Notes_Label => GetResourceString("UpdatePleasantPasswordView_Notes_Label");

        public static string UpdatePleasantPasswordView_Password_Label => GetResourceString("UpdatePleasantPasswordView_Password_Label");

        public static string UpdatePleasantPasswordView_Success_Message => GetResourceString("UpdatePleasantPasswordView_Success_Message");

        public static string UpdatePleasantPasswordView_Success_Title => GetResourceString("UpdatePleasantPasswordView_Success_Title");

        public static string UpdatePleasantPasswordView_Title => GetResourceString("UpdatePleasantPasswordView_Title");

        public static string UpdatePleasantPasswordView_UpdateButton => GetResourceString("UpdatePleasantPasswordView_UpdateButton");

        public static string UpdatePleasantPasswordView_Url_Label => GetResourceString("UpdatePleasantPasswordView_Url_Label");

        public static string UpdatePleasantPasswordView_Username_Label => GetResourceString("UpdatePleasantPasswordView_Username_Label");

        public static string UpdatesService_BackgroundNewVersion_Message => GetResourceString("UpdatesService_BackgroundNewVersion_Message");

        public static string UpdatesService_BackgroundNewVersion_Title => GetResourceString("UpdatesService_BackgroundNewVersion_Title");

        public static string UpdatesService_ChecksumError => GetResourceString("UpdatesService_ChecksumError");

        public static string UpdatesService_Error => GetResourceString("UpdatesService_Error");

        public static string Validation_IsRequired => GetResourceString("Validation_IsRequired");

        public static string VaultAccessPageView_Instructions => GetResourceString("VaultAccessPageView_Instructions");

        public static string VaultAccessPageView_Title => GetResourceString("VaultAccessPageView_Title");

        public static string VaultAccessPageView_WriteAccessMissing_Tag => GetResourceString("VaultAccessPageView_WriteAccessMissing_Tag");

        public static string VaultFolderAccessPageView_Instructions => GetResourceString("VaultFolderAccessPageView_Instructions");

        public static string VaultFolderAccessPageView_Title => GetResourceString("VaultFolderAccessPageView_Title");

        public static string VaultFolderAccessPageView_WriteAccessMissing_Tag => GetResourceString("VaultFolderAccessPageView_WriteAccessMissing_Tag");

        public static string VaultFolderCredentialsPageView_GlobalCredentials => GetResourceString("VaultFolderCredentialsPageView_GlobalCredentials");

        public static string VaultFolderCredentialsPageView_Instructions => GetResourceString("VaultFolderCredentialsPageView_Instructions");

        public static string VaultFolderCredentialsPageView_PersonalCredentials => GetResourceString("VaultFolderCredentialsPageView_PersonalCredentials");

        public static string VaultFolderCredentialsPageView_RdpCredentials => GetResourceString("VaultFolderCredentialsPageView_RdpCredentials");

        public static string VaultFolderCredentialsPageView_SshCredentials => GetResourceString("VaultFolderCredentialsPageView_SshCredentials");

        public static string VaultFolderCredentialsPageView_Title => GetResourceString("VaultFolderCredentialsPageView_Title");

        public static string VaultFolderCredentialsPageView_WebsiteCredentials => GetResourceString("VaultFolderCredentialsPageView_WebsiteCredentials");

        public static string VaultFolderGeneralPageView_CanGroup_Label => GetResourceString("VaultFolderGeneralPageView_CanGroup_Label");

        public static string VaultFolderGeneralPageView_Description => GetResourceString("VaultFolderGeneralPageView_Description");

        public static string VaultFolderGeneralPageView_Name => GetResourceString("VaultFolderGeneralPageView_Name");

        public static string VaultFolderGeneralPageView_Title => GetResourceString("VaultFolderGeneralPageView_Title");

        public static string VaultFolderPropertiesView_ReadOnly_Text => GetResourceString("VaultFolderPropertiesView_ReadOnly_Text");

        public static string VaultFolderPropertiesView_Save => GetResourceString("VaultFolderPropertiesView_Save");

        public static string VaultFolderPropertiesView_Title => GetResourceString("VaultFolderPropertiesView_Title");

        public static string VaultFolderRdpGatewayPageView_BypassGatewayOnLocalNetwork => GetResourceString("VaultFolderRdpGatewayPageView_BypassGatewayOnLocalNetwork");

        public static string VaultFolderRdpGatewayPageView_Credentials => GetResourceString("VaultFolderRdpGatewayPageView_Credentials");

        public static string VaultFolderRdpGatewayPageView_GatewayAccessToken => GetResourceString("VaultFolderRdpGatewayPageView_GatewayAccessToken");

        public static string VaultFolderRdpGatewayPageView_GatewayCredentialSharing => GetResourceString("VaultFolderRdpGatewayPageView_GatewayCredentialSharing");

        public static string VaultFolderRdpGatewayPageView_GatewayCredentialSource => GetResourceString("VaultFolderRdpGatewayPageView_GatewayCredentialSource");

        public static string VaultFolderRdpGatewayPageView_GatewayCredentialSource_AccessToken => GetResourceString("VaultFolderRdpGatewayPageView_GatewayCredentialSource_AccessToken");

        public static string VaultFolderRdpGatewayPageView_GatewayCredentialSource_ChooseLater => GetResourceString("VaultFolderRdpGatewayPageView_GatewayCredentialSource_ChooseLater");

        public static string VaultFolderRdpGatewayPageView_GatewayCredentialSource_SmartCard => GetResourceString("VaultFolderRdpGatewayPageView_GatewayCredentialSource_SmartCard");

        public static string VaultFolderRdpGatewayPageView_GatewayCredentialSource_UsernameAndPassword => GetResourceString("VaultFolderRdpGatewayPageView_GatewayCredentialSource_UsernameAndPassword");

        public static string VaultFolderRdpGatewayPageView_GatewayHost => GetResourceString("VaultFolderRdpGatewayPageView_GatewayHost");

        public static string VaultFolderRdpGatewayPageView_GatewayUsage => GetResourceString("VaultFolderRdpGatewayPageView_GatewayUsage");

        public static string VaultFolderRdpGatewayPageView_GatewayUsage_AlwaysUseSpecifiedGateway => GetResourceString("VaultFolderRdpGatewayPageView_GatewayUsage_AlwaysUseSpecifiedGateway");

        public static string VaultFolderRdpGatewayPageView_GatewayUsage_DetectAutomatically => GetResourceString("VaultFolderRdpGatewayPageView_GatewayUsage_DetectAutomatically");

        public static string VaultFolderRdpGatewayPageView_GatewayUsage_Never => GetResourceString("VaultFolderRdpGatewayPageView_GatewayUsage_Never");

        public static string VaultFolderRdpGatewayPageView_Title => GetResourceString("VaultFolderRdpGatewayPageView_Title");

        public static string VaultGeneralPageView_Description => GetResourceString("VaultGeneralPageView_Description");

        public static string VaultGeneralPageView_Name => GetResourceString("VaultGeneralPageView_Name");

        public static string VaultGeneralPageView_Title => GetResourceString("VaultGeneralPageView_Title");

        public static string VaultItemAccessPageView_Instructions => GetResourceString("VaultItemAccessPageView_Instructions");

        public static string VaultItemAccessPageView_Title => GetResourceString("VaultItemAccessPageView_Title");

        public static string VaultItemAccessPageView_WriteAccessMissing_Tag => GetResourceString("VaultItemAccessPageView_WriteAccessMissing_Tag");

        public static string VaultItemConnectionPanelViewModel_AlreadyConnected_ConnectAnyway => GetResourceString("VaultItemConnectionPanelViewModel_AlreadyConnected_ConnectAnyway");

        public static string VaultItemConnectionPanelViewModel_AlreadyConnected_Message => GetResourceString("VaultItemConnectionPanelViewModel_AlreadyConnected_Message");

        public static string VaultItemConnectionPanelViewModel_AlreadyConnected_No => GetResourceString("VaultItemConnectionPanelViewModel_AlreadyConnected_No");

        public static string VaultItemConnectionPanelViewModel_AlreadyConnected_Title => GetResourceString("VaultItemConnectionPanelViewModel_AlreadyConnected_Title");

        public static string VaultItemConnectionPanelViewModel_Status_Connected => GetResourceString("VaultItemConnectionPanelViewModel_Status_Connected");

        public static string VaultItemConnectionPanelViewModel_Status_Connecting => GetResourceString("VaultItemConnectionPanelViewModel_Status_Connecting");

        public static string VaultItemConnectionPanelViewModel_Status_ConnectionFailed => GetResourceString("VaultItemConnectionPanelViewModel_Status_ConnectionFailed");

        public static string VaultItemConnectionPanelViewModel_Status_ConnectionLost => GetResourceString("VaultItemConnectionPanelViewModel_Status_ConnectionLost");

        public static string VaultItemGeneralPageView_Description => GetResourceString("VaultItemGeneralPageView_Description");

        public static string VaultItemGeneralPageView_Icon => GetResourceString("VaultItemGeneralPageView_Icon");

        public static string VaultItemGeneralPageView_Name => GetResourceString("VaultItemGeneralPageView_Name");

        public static string VaultItemGeneralPageView_ShowConnectedEmployeesWarning => GetResourceString("VaultItemGeneralPageView_ShowConnectedEmployeesWarning");

        public static string VaultItemGeneralPageView_Title => GetResourceString("VaultItemGeneralPageView_Title");

        public static string VaultItemPropertiesView_ReadOnly_Text => GetResourceString("VaultItemPropertiesView_ReadOnly_Text");

        public static string VaultItemPropertiesView_SaveButton => GetResourceString("VaultItemPropertiesView_SaveButton");
    }
}
