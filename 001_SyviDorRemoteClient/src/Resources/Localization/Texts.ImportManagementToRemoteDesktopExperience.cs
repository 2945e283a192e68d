namespace SyviDor.Remote.Client.Resources.Localization {
    internal static partial class Texts {
        public static string ImportManagementView_Microsoft365_CertificateFile {
            get {
                return GetResourceString("ImportManagementView_Microsoft365_CertificateFile", null);
            }
        }
        
        public static string ImportManagementView_Microsoft365_CertificateFile_Browse {
            get {
                return GetResourceString("ImportManagementView_Microsoft365_CertificateFile_Browse", null);
            }
        }
        
        public static string ImportManagementView_Microsoft365_CertificateFile_FileMask {
            get {
                return GetResourceString("ImportManagementView_Microsoft365_CertificateFile_FileMask", null);
            }
        }
        
        public static string ImportManagementView_Microsoft365_CertificateFile_Remove {
            get {
                return GetResourceString("ImportManagementView_Microsoft365_CertificateFile_Remove", null);
            }
        }
        
        public static string ImportManagementView_Microsoft365_CertificateFile_SelectTitle {
            get {
                return GetResourceString("ImportManagementView_Microsoft365_CertificateFile_SelectTitle", null);
            }
        }
        
        public static string ImportManagementView_Microsoft365_ClientId {
            get {
                return GetResourceString("ImportManagementView_Microsoft365_ClientId", null);
            }
        }
        
        public static string ImportManagementView_Microsoft365_ClientId_NullText {
            get {
                return GetResourceString("ImportManagementView_Microsoft365_ClientId_NullText", null);
            }
        }
        
        public static string ImportManagementView_Microsoft365_ClientSecret {
            get {
                return GetResourceString("ImportManagementView_Microsoft365_ClientSecret", null);
            }
        }
        
        public static string ImportManagementView_Microsoft365_ClientSecret_NullText {
            get {
                return GetResourceString("ImportManagementView_Microsoft365_ClientSecret_NullText", null);
            }
        }
        
        public static string ImportManagementView_Microsoft365_ImportGroups {
            get {
                return GetResourceString("ImportManagementView_Microsoft365_ImportGroups", null);
            }
        }
        
        public static string ImportManagementView_Microsoft365_ImportUsers {
            get {
                return GetResourceString("ImportManagementView_Microsoft365_ImportUsers", null);
            }
        }
        
        public static string ImportManagementView_Microsoft365_TenantId {
            get {
                return GetResourceString("ImportManagementView_Microsoft365_TenantId", null);
            }
        }
        
        public static string ImportManagementView_Microsoft365_TenantId_NullText {
            get {
                return GetResourceString("ImportManagementView_Microsoft365_TenantId_NullText", null);
            }
        }
        
        public static string ImportManagementView_Microsoft365Instructions {
            get {
                return GetResourceString("ImportManagementView_Microsoft365Instructions", null);
            }
        }
        
        public static string ImportManagementView_Name {
            get {
                return GetResourceString("ImportManagementView_Name", null);
            }
        }
        
        public static string ImportManagementView_New {
            get {
                return GetResourceString("ImportManagementView_New", null);
            }
        }
        
        public static string ImportManagementView_NoImports_Button {
            get {
                return GetResourceString("ImportManagementView_NoImports_Button", null);
            }
        }
        
        public static string ImportManagementView_NoImports_Description {
            get {
                return GetResourceString("ImportManagementView_NoImports_Description", null);
            }
        }
        
        public static string ImportManagementView_NoImports_Title {
            get {
                return GetResourceString("ImportManagementView_NoImports_Title", null);
            }
        }
        
        public static string ImportManagementView_Password {
            get {
                return GetResourceString("ImportManagementView_Password", null);
            }
        }
        
        public static string ImportManagementView_Password_ToolTip {
            get {
                return GetResourceString("ImportManagementView_Password_ToolTip", null);
            }
        }
        
        public static string ImportManagementView_PendingChanges_CancelButton {
            get {
                return GetResourceString("ImportManagementView_PendingChanges_CancelButton", null);
            }
        }
        
        public static string ImportManagementView_PendingChanges_Message {
            get {
                return GetResourceString("ImportManagementView_PendingChanges_Message", null);
            }
        }
        
        public static string ImportManagementView_PendingChanges_OkButton {
            get {
                return GetResourceString("ImportManagementView_PendingChanges_OkButton", null);
            }
        }
        
        public static string ImportManagementView_PendingChanges_Title {
            get {
                return GetResourceString("ImportManagementView_PendingChanges_Title", null);
            }
        }
        
        public static string ImportManagementView_PendingChangesDot {
            get {
                return GetResourceString("ImportManagementView_PendingChangesDot", null);
            }
        }
        
        public static string ImportManagementView_PleasantEmployee_Label {
            get {
                return GetResourceString("ImportManagementView_PleasantEmployee_Label", null);
            }
        }
        
        public static string ImportManagementView_PleasantEmployee_NullText {
            get {
                return GetResourceString("ImportManagementView_PleasantEmployee_NullText", null);
            }
        }
        
        public static string ImportManagementView_PleasantPasswordServer {
            get {
                return GetResourceString("ImportManagementView_PleasantPasswordServer", null);
            }
        }
        
        public static string ImportManagementView_PleasantPasswordServerInstructions {
            get {
                return GetResourceString("ImportManagementView_PleasantPasswordServerInstructions", null);
            }
        }
        
        public static string ImportManagementView_Refresh {
            get {
                return GetResourceString("ImportManagementView_Refresh", null);
            }
        }
        
        public static string ImportManagementView_RevertChanges {
            get {
                return GetResourceString("ImportManagementView_RevertChanges", null);
            }
        }
        
        public static string ImportManagementView_RibbonPageGroup_Extras {
            get {
                return GetResourceString("ImportManagementView_RibbonPageGroup_Extras", null);
            }
        }
        
        public static string ImportManagementView_RibbonPageGroup_General {
            get {
                return GetResourceString("ImportManagementView_RibbonPageGroup_General", null);
            }
        }
        
        public static string ImportManagementView_RibbonPageGroup_SelectedImport {
            get {
                return GetResourceString("ImportManagementView_RibbonPageGroup_SelectedImport", null);
            }
        }
        
        public static string ImportManagementView_Riverbird {
            get {
                return GetResourceString("ImportManagementView_Riverbird", null);
            }
        }
        
        public static string ImportManagementView_Riverbird_ConnectionFailed_Message {
            get {
                return GetResourceString("ImportManagementView_Riverbird_ConnectionFailed_Message", null);
            }
        }
        
        public static string ImportManagementView_Riverbird_ConnectionFailed_Title {
            get {
                return GetResourceString("ImportManagementView_Riverbird_ConnectionFailed_Title", null);
            }
        }
        
        public static string ImportManagementView_Riverbird_ConnectionSuccess_Message {
            get {
                return GetResourceString("ImportManagementView_Riverbird_ConnectionSuccess_Message", null);
            }
        }
        
        public static string ImportManagementView_Riverbird_ConnectionSuccess_Title {
            get {
                return GetResourceString("ImportManagementView_Riverbird_ConnectionSuccess_Title", null);
            }
        }
        
        public static string ImportManagementView_Riverbird_TestConnection {
            get {
                return GetResourceString("ImportManagementView_Riverbird_TestConnection", null);
            }
        }
        
        public static string ImportManagementView_RiverbirdInstructions {
            get {
                return GetResourceString("ImportManagementView_RiverbirdInstructions", null);
            }
        }
        
        public static string ImportManagementView_RiverbirdUrl {
            get {
                return GetResourceString("ImportManagementView_RiverbirdUrl", null);
            }
        }
        
        public static string ImportManagementView_RiverbirdUrl_NullText {
            get {
                return GetResourceString("ImportManagementView_RiverbirdUrl_NullText", null);
            }
        }
        
        public static string ImportManagementView_Save {
            get {
                return GetResourceString("ImportManagementView_Save", null);
            }
        }
        
        public static string ImportManagementView_SaveAll {
            get {
                return GetResourceString("ImportManagementView_SaveAll", null);
            }
        }
        
        public static string ImportManagementView_Settings {
            get {
                return GetResourceString("ImportManagementView_Settings", null);
            }
        }
        
        public static string ImportManagementView_Status_Active {
            get {
                return GetResourceString("ImportManagementView_Status_Active", null);
            }
        }
        
        public static string ImportManagementView_Status_Paused {
            get {
                return GetResourceString("ImportManagementView_Status_Paused", null);
            }
        }
        
        public static string ImportManagementView_Title {
            get {
                return GetResourceString("ImportManagementView_Title", null);
            }
        }
        
        public static string ImportManagementView_Username {
            get {
                return GetResourceString("ImportManagementView_Username", null);
            }
        }
        
        public static string ImportManagementView_Vault {
            get {
                return GetResourceString("ImportManagementView_Vault", null);
            }
        }
        
        public static string ImportManagementView_Vault_DefaultNullText {
            get {
                return GetResourceString("ImportManagementView_Vault_DefaultNullText", null);
            }
        }
        
        public static string ImportManagementView_Vault_NoAccessNullText {
            get {
                return GetResourceString("ImportManagementView_Vault_NoAccessNullText", null);
            }
        }
        
        public static string ImportManagementViewModel_ExecuteNow_UnsavedChanges_CancelButton {
            get {
                return GetResourceString("ImportManagementViewModel_ExecuteNow_UnsavedChanges_CancelButton", null);
            }
        }
        
        public static string ImportManagementViewModel_ExecuteNow_UnsavedChanges_Message {
            get {
                return GetResourceString("ImportManagementViewModel_ExecuteNow_UnsavedChanges_Message", null);
            }
        }
        
        public static string ImportManagementViewModel_ExecuteNow_UnsavedChanges_SaveButton {
            get {
                return GetResourceString("ImportManagementViewModel_ExecuteNow_UnsavedChanges_SaveButton", null);
            }
        }
        
        public static string ImportManagementViewModel_ExecuteNow_UnsavedChanges_Title {
            get {
                return GetResourceString("ImportManagementViewModel_ExecuteNow_UnsavedChanges_Title", null);
            }
        }
        
        public static string ImportType_Microsoft365 {
            get {
                return GetResourceString("ImportType_Microsoft365", null);
            }
        }
        
        public static string ImportType_PleasantPasswordServer {
            get {
                return GetResourceString("ImportType_PleasantPasswordServer", null);
            }
        }
        
        public static string ImportType_Riverbird {
            get {
                return GetResourceString("ImportType_Riverbird", null);
            }
        }
        
        public static string ImportViewModel_VaultNotFound_Message {
            get {
                return GetResourceString("ImportViewModel_VaultNotFound_Message", null);
            }
        }
        
        public static string InputSimulator_Error {
            get {
                return GetResourceString("InputSimulator_Error", null);
            }
        }
        
        public static string LogsView_ClientLogs {
            get {
                return GetResourceString("LogsView_ClientLogs", null);
            }
        }
        
        public static string LogsView_ExportLogs {
            get {
                return GetResourceString("LogsView_ExportLogs", null);
            }
        }
        
        public static string LogsView_FilePath_DefaultFileName {
            get {
                return GetResourceString("LogsView_FilePath_DefaultFileName", null);
            }
        }
        
        public static string LogsView_FilePath_Filter {
            get {
                return GetResourceString("LogsView_FilePath_Filter", null);
            }
        }
        
        public static string LogsView_FilePath_Title {
            get {
                return GetResourceString("LogsView_FilePath_Title", null);
            }
        }
        
        public static string LogsView_ServerLogs {
            get {
                return GetResourceString("LogsView_ServerLogs", null);
            }
        }
        
        public static string LogsView_Title {
            get {
                return GetResourceString("LogsView_Title", null);
            }
        }
        
        public static string MissingRdpCredentialsView_Instructions {
            get {
                return GetResourceString("MissingRdpCredentialsView_Instructions", null);
            }
        }
        
        public static string MissingRdpCredentialsView_NoVaultItemName {
            get {
                return GetResourceString("MissingRdpCredentialsView_NoVaultItemName", null);
            }
        }
        
        public static string MissingRdpCredentialsView_OkButton {
            get {
                return GetResourceString("MissingRdpCredentialsView_OkButton", null);
            }
        }
        
        public static string MissingRdpCredentialsView_Title {
            get {
                return GetResourceString("MissingRdpCredentialsView_Title", null);
            }
        }
        
        public static string MoveVaultChildView_Instructions_Folder {
            get {
                return GetResourceString("MoveVaultChildView_Instructions_Folder", null);
            }
        }
        
        public static string MoveVaultChildView_Instructions_FolderAndItem {
            get {
                return GetResourceString("MoveVaultChildView_Instructions_FolderAndItem", null);
            }
        }
        
        public static string MoveVaultChildView_Instructions_Folders {
            get {
                return GetResourceString("MoveVaultChildView_Instructions_Folders", null);
            }
        }
        
        public static string MoveVaultChildView_Instructions_Item {
            get {
                return GetResourceString("MoveVaultChildView_Instructions_Item", null);
            }
        }
        
        public static string MoveVaultChildView_Instructions_Items {
            get {
                return GetResourceString("MoveVaultChildView_Instructions_Items", null);
            }
        }
        
        public static string MoveVaultChildView_OkButton_Folder {
            get {
                return GetResourceString("MoveVaultChildView_OkButton_Folder", null);
            }
        }
        
        public static string MoveVaultChildView_OkButton_FolderAndItem {
            get {
                return GetResourceString("MoveVaultChildView_OkButton_FolderAndItem", null);
            }
        }
        
        public static string MoveVaultChildView_OkButton_Item {
            get {
                return GetResourceString("MoveVaultChildView_OkButton_Item", null);
            }
        }
        
        public static string MoveVaultChildView_Target {
            get {
                return GetResourceString("MoveVaultChildView_Target", null);
            }
        }
        
        public static string MoveVaultChildView_Title_Folder {
            get {
                return GetResourceString("MoveVaultChildView_Title_Folder", null);
            }
        }
        
        public static string MoveVaultChildView_Title_FolderAndItem {
            get {
                return GetResourceString("MoveVaultChildView_Title_FolderAndItem", null);
            }
        }
        
        public static string MoveVaultChildView_Title_Folders {
            get {
                return GetResourceString("MoveVaultChildView_Title_Folders", null);
            }
        }
        
        public static string MoveVaultChildView_Title_Item {
            get {
                return GetResourceString("MoveVaultChildView_Title_Item", null);
            }
        }
        
        public static string MoveVaultChildView_Title_Items {
            get {
                return GetResourceString("MoveVaultChildView_Title_Items", null);
            }
        }
        
        public static string OnDemandImportView_FilePath {
            get {
                return GetResourceString("OnDemandImportView_FilePath", null);
            }
        }
        
        public static string OnDemandImportView_FilePath_ButtonToolTip {
            get {
                return GetResourceString("OnDemandImportView_FilePath_ButtonToolTip", null);
            }
        }
        
        public static string OnDemandImportView_FilePath_NullText {
            get {
                return GetResourceString("OnDemandImportView_FilePath_NullText", null);
            }
        }
        
        public static string OnDemandImportView_Format {
            get {
                return GetResourceString("OnDemandImportView_Format", null);
            }
        }
        
        public static string OnDemandImportView_Format_NullText {
            get {
                return GetResourceString("OnDemandImportView_Format_NullText", null);
            }
        }
        
        public static string OnDemandImportView_Instructions {
            get {
                return GetResourceString("OnDemandImportView_Instructions", null);
            }
        }
        
        public static string OnDemandImportView_OkButton {
            get {
                return GetResourceString("OnDemandImportView_OkButton", null);
            }
        }
        
        public static string OnDemandImportView_SelectFile_Filter {
            get {
                return GetResourceString("OnDemandImportView_SelectFile_Filter", null);
            }
        }
        
        public static string OnDemandImportView_SelectFile_Title {
            get {
                return GetResourceString("OnDemandImportView_SelectFile_Title", null);
            }
        }
        
        public static string OnDemandImportView_Spinner {
            get {
                return GetResourceString("OnDemandImportView_Spinner", null);
            }
        }
        
        public static string OnDemandImportView_Success_Message {
            get {
                return GetResourceString("OnDemandImportView_Success_Message", null);
            }
        }
        
        public static string OnDemandImportView_Success_Title {
            get {
                return GetResourceString("OnDemandImportView_Success_Title", null);
            }
        }
        
        public static string OnDemandImportView_Title {
            get {
                return GetResourceString("OnDemandImportView_Title", null);
            }
        }
        
        public static string OpenSourceSoftwareView_Instructions {
            get {
                return GetResourceString("OpenSourceSoftwareView_Instructions", null);
            }
        }
        
        public static string OpenSourceSoftwareView_Title {
            get {
                return GetResourceString("OpenSourceSoftwareView_Title", null);
            }
        }
        
        public static string OptionsService_ErrorSaving {
            get {
                return GetResourceString("OptionsService_ErrorSaving", null);
            }
        }
        
        public static string PageItemsPropertiesHelper_AskToSaveOrDiscardChanges_DiscardButton {
            get {
                return GetResourceString("PageItemsPropertiesHelper_AskToSaveOrDiscardChanges_DiscardButton", null);
            }
        }
        
        public static string PageItemsPropertiesHelper_AskToSaveOrDiscardChanges_Message {
            get {
                return GetResourceString("PageItemsPropertiesHelper_AskToSaveOrDiscardChanges_Message", null);
            }
        }
        
        public static string PageItemsPropertiesHelper_AskToSaveOrDiscardChanges_SaveButton {
            get {
                return GetResourceString("PageItemsPropertiesHelper_AskToSaveOrDiscardChanges_SaveButton", null);
            }
        }
        
        public static string PageItemsPropertiesHelper_AskToSaveOrDiscardChanges_Title {
            get {
                return GetResourceString("PageItemsPropertiesHelper_AskToSaveOrDiscardChanges_Title", null);
            }
        }
        
        public static string PasswordContainer_Placeholder {
            get {
                return GetResourceString("PasswordContainer_Placeholder", null);
            }
        }
        
        public static string PasswordSelectBox_ChangeCredential {
            get {
                return GetResourceString("PasswordSelectBox_ChangeCredential", null);
            }
        }
        
        public static string PasswordSelectBox_RemoveCredential {
            get {
                return GetResourceString("PasswordSelectBox_RemoveCredential", null);
            }
        }
        
        public static string PasswordSelectBox_SelectCredential {
            get {
                return GetResourceString("PasswordSelectBox_SelectCredential", null);
            }
        }
        
        public static string PasswordSelectBox_SelectedCredentialIs {
            get {
                return GetResourceString("PasswordSelectBox_SelectedCredentialIs", null);
            }
        }
        
        public static string PrivateKeyInput_RemovePrivateKey {
            get {
                return GetResourceString("PrivateKeyInput_RemovePrivateKey", null);
            }
        }
        
        public static string PrivateKeyInput_SelectPrivateKey {
            get {
                return GetResourceString("PrivateKeyInput_SelectPrivateKey", null);
            }
        }
        
        public static string PrivateKeyInput_SelectPrivateKey_FileMask {
            get {
                return GetResourceString("PrivateKeyInput_SelectPrivateKey_FileMask", null);
            }
        }
        
        public static string RdmImportService_ErrorFileWrongFormat {
            get {
                return GetResourceString("RdmImportService_ErrorFileWrongFormat", null);
            }
        }
        
        public static string RdmImportService_ErrorFolderHierarchy {
            get {
                return GetResourceString("RdmImportService_ErrorFolderHierarchy", null);
            }
        }
        
        public static string RdmImportService_ErrorImportingFile {
            get {
                return GetResourceString("RdmImportService_ErrorImportingFile", null);
            }
        }
        
        public static string RdmImportService_Name {
            get {
                return GetResourceString("RdmImportService_Name", null);
            }
        }
        
        public static string RdmImportService_NoFolderName {
            get {
                return GetResourceString("RdmImportService_NoFolderName", null);
            }
        }
        
        public static string RdpConnectionPanelView_AutoTypeClipboard {
            get {
                return GetResourceString("RdpConnectionPanelView_AutoTypeClipboard", null);
            }
        }
        
        public static string RdpConnectionPanelView_AutoTypeCredentials {
            get {
                return GetResourceString("RdpConnectionPanelView_AutoTypeCredentials", null);
            }
        }
        
        public static string RdpConnectionPanelView_AutoTypeDomain {
            get {
                return GetResourceString("RdpConnectionPanelView_AutoTypeDomain", null);
            }
        }
        
        public static string RdpConnectionPanelView_AutoTypePassword {
            get {
                return GetResourceString("RdpConnectionPanelView_AutoTypePassword", null);
            }
        }
        
        public static string RdpConnectionPanelView_AutoTypeUsername {
            get {
                return GetResourceString("RdpConnectionPanelView_AutoTypeUsername", null);
            }
        }
        
        public static string RdpConnectionPanelView_Clipboard {
            get {
                return GetResourceString("RdpConnectionPanelView_Clipboard", null);
            }
        }
        
        public static string RdpConnectionPanelView_Close {
            get {
                return GetResourceString("RdpConnectionPanelView_Close", null);
            }
        }
        
        public static string RdpConnectionPanelView_CopyDomain {
            get {
                return GetResourceString("RdpConnectionPanelView_CopyDomain", null);
            }
        }
        
        public static string RdpConnectionPanelView_CopyHost {
            get {
                return GetResourceString("RdpConnectionPanelView_CopyHost", null);
            }
        }
        
        public static string RdpConnectionPanelView_CopyName {
            get {
                return GetResourceString("RdpConnectionPanelView_CopyName", null);
            }
        }
        
        public static string RdpConnectionPanelView_CopyPassword {
            get {
                return GetResourceString("RdpConnectionPanelView_CopyPassword", null);
            }
        }
        
        public static string RdpConnectionPanelView_CopyUsername {
            get {
                return GetResourceString("RdpConnectionPanelView_CopyUsername", null);
            }
        }
        
        public static string RdpConnectionPanelView_Disconnected {
            get {
                return GetResourceString("RdpConnectionPanelView_Disconnected", null);
            }
        }
        
        public static string RdpConnectionPanelView_Error {
            get {
                return GetResourceString("RdpConnectionPanelView_Error", null);
            }
        }
        
        public static string RdpConnectionPanelView_Extras {
            get {
                return GetResourceString("RdpConnectionPanelView_Extras", null);
            }
        }
        
        public static string RdpConnectionPanelView_Fullscreen {
            get {
                return GetResourceString("RdpConnectionPanelView_Fullscreen", null);
            }
        }
        
        public static string RdpConnectionPanelView_Fullscreen_Button {
            get {
                return GetResourceString("RdpConnectionPanelView_Fullscreen_Button", null);
            }
        }
        
        public static string RdpConnectionPanelView_Fullscreen_Message {
            get {
                return GetResourceString("RdpConnectionPanelView_Fullscreen_Message", null);
            }
        }
        
        public static string RdpConnectionPanelView_Fullscreen_Title {
            get {
                return GetResourceString("RdpConnectionPanelView_Fullscreen_Title", null);
            }
        }
        
        public static string RdpConnectionPanelView_Logout {
            get {
                return GetResourceString("RdpConnectionPanelView_Logout", null);
            }
        }
        
        public static string RdpConnectionPanelView_NoCredentialsAvailable {
            get {
                return GetResourceString("RdpConnectionPanelView_NoCredentialsAvailable", null);
            }
        }
        
        public static string RdpConnectionPanelView_NoHostSpecified {
            get {
                return GetResourceString("RdpConnectionPanelView_NoHostSpecified", null);
            }
        }
        
        public static string RdpConnectionPanelView_Ping {
            get {
                return GetResourceString("RdpConnectionPanelView_Ping", null);
            }
        }
        
        public static string RdpConnectionPanelView_Reconnect {
            get {
                return GetResourceString("RdpConnectionPanelView_Reconnect", null);
            }
        }
        
        public static string RdpConnectionPanelView_RemoteKeyboard {
            get {
                return GetResourceString("RdpConnectionPanelView_RemoteKeyboard", null);
            }
        }
        
        public static string RdpConnectionPanelView_Resolution {
            get {
                return GetResourceString("RdpConnectionPanelView_Resolution", null);
            }
        }
        
        public static string RdpConnectionPanelView_Resolution_Auto {
            get {
                return GetResourceString("RdpConnectionPanelView_Resolution_Auto", null);
            }
        }
        
        public static string RdpConnectionPanelView_Resolution_Scrollbars {
            get {
                return GetResourceString("RdpConnectionPanelView_Resolution_Scrollbars", null);
            }
        }
        
        public static string RdpConnectionPanelView_Resolution_Stretch {
            get {
                return GetResourceString("RdpConnectionPanelView_Resolution_Stretch", null);
            }
        }
        
        public static string RdpConnectionPanelView_RibbonPage_Actions {
            get {
                return GetResourceString("RdpConnectionPanelView_RibbonPage_Actions", null);
            }
        }
        
        public static string RdpConnectionPanelView_RibbonPageGroup_AutoType {
            get {
                return GetResourceString("RdpConnectionPanelView_RibbonPageGroup_AutoType", null);
            }
        }
        
        public static string RdpConnectionPanelView_RibbonPageGroup_Connection {
            get {
                return GetResourceString("RdpConnectionPanelView_RibbonPageGroup_Connection", null);
            }
        }
        
        public static string RdpConnectionPanelView_RibbonPageGroup_Display {
            get {
                return GetResourceString("RdpConnectionPanelView_RibbonPageGroup_Display", null);
            }
        }
        
        public static string RdpConnectionPanelView_RibbonPageGroup_Extras {
            get {
                return GetResourceString("RdpConnectionPanelView_RibbonPageGroup_Extras", null);
            }
        }
        
        public static string RdpConnectionPanelView_RibbonPageGroup_Keyboard {
            get {
                return GetResourceString("RdpConnectionPanelView_RibbonPageGroup_Keyboard", null);
            }
        }
        
        public static string RdpConnectionPanelView_RibbonPageGroup_Session {
            get {
                return GetResourceString("RdpConnectionPanelView_RibbonPageGroup_Session", null);
            }
        }
        
        public static string RdpConnectionPanelView_RibbonPageGroup_Zoom {
            get {
                return GetResourceString("RdpConnectionPanelView_RibbonPageGroup_Zoom", null);
            }
        }
        
        public static string RdpConnectionPanelView_SaveAdHocConnection {
            get {
                return GetResourceString("RdpConnectionPanelView_SaveAdHocConnection", null);
            }
        }
        
        public static string RdpConnectionPanelView_SendAltTab {
            get {
                return GetResourceString("RdpConnectionPanelView_SendAltTab", null);
            }
        }
        
        public static string RdpConnectionPanelView_SendCtrlAltDel {
            get {
                return GetResourceString("RdpConnectionPanelView_SendCtrlAltDel", null);
            }
        }
        
        public static string RdpConnectionPanelView_SendStartmenu {
            get {
                return GetResourceString("RdpConnectionPanelView_SendStartmenu", null);
            }
        }
        
        public static string RdpConnectionPanelView_SessionNotes_Button {
            get {
                return GetResourceString("RdpConnectionPanelView_SessionNotes_Button", null);
            }
        }
        
        public static string RdpConnectionPanelView_Spinner {
            get {
                return GetResourceString("RdpConnectionPanelView_Spinner", null);
            }
        }
        
        public static string RdpConnectionPanelView_TryAgain {
            get {
                return GetResourceString("RdpConnectionPanelView_TryAgain", null);
            }
        }
        
        public static string RdpConnectionPanelView_ZoomIn {
            get {
                return GetResourceString("RdpConnectionPanelView_ZoomIn", null);
            }
        }
        
        public static string RdpConnectionPanelView_ZoomOut {
            get {
                return GetResourceString("RdpConnectionPanelView_ZoomOut", null);
            }
        }
        
        public static string RdpConnectionPanelViewModel_ReconnectFailedMessage {
            get {
                return GetResourceString("RdpConnectionPanelViewModel_ReconnectFailedMessage", null);
            }
        }
        
        public static string RdpConnectionPanelViewModel_RestartReconnectMessage {
            get {
                return GetResourceString("RdpConnectionPanelViewModel_RestartReconnectMessage", null);
            }
        }
        
        public static string RdpCredentialInput_Domain {
            get {
                return GetResourceString("RdpCredentialInput_Domain", null);
            }
        }
        
        public static string RdpCredentialInput_Password {
            get {
                return GetResourceString("RdpCredentialInput_Password", null);
            }
        }
        
        public static string RdpCredentialInput_Username {
            get {
                return GetResourceString("RdpCredentialInput_Username", null);
            }
        }
        
        public static string RdpGatewayCredentialInput_Domain {
            get {
                return GetResourceString("RdpGatewayCredentialInput_Domain", null);
            }
        }
        
        public static string RdpGatewayCredentialInput_Password {
            get {
                return GetResourceString("RdpGatewayCredentialInput_Password", null);
            }
        }
        
        public static string RdpGatewayCredentialInput_Username {
            get {
                return GetResourceString("RdpGatewayCredentialInput_Username", null);
            }
        }
        
        public static string RemoteDesktopDisplayPageView_ColorDepth {
            get {
                return GetResourceString("RemoteDesktopDisplayPageView_ColorDepth", null);
            }
        }
        
        public static string RemoteDesktopDisplayPageView_Colors {
            get {
                return GetResourceString("RemoteDesktopDisplayPageView_Colors", null);
            }
        }
        
        public static string RemoteDesktopDisplayPageView_Colors_BestQuality {
            get {
                return GetResourceString("RemoteDesktopDisplayPageView_Colors_BestQuality", null);
            }
        }
        
        public static string RemoteDesktopDisplayPageView_DisplayScale {
            get {
                return GetResourceString("RemoteDesktopDisplayPageView_DisplayScale", null);
            }
        }
        
        public static string RemoteDesktopDisplayPageView_ResizeBehavior_Auto {
            get {
                return GetResourceString("RemoteDesktopDisplayPageView_ResizeBehavior_Auto", null);
            }
        }
        
        public static string RemoteDesktopDisplayPageView_ResizeBehavior_Scrollbars {
            get {
                return GetResourceString("RemoteDesktopDisplayPageView_ResizeBehavior_Scrollbars", null);
            }
        }
        
        public static string RemoteDesktopDisplayPageView_ResizeBehavior_Stretch {
            get {
                return GetResourceString("RemoteDesktopDisplayPageView_ResizeBehavior_Stretch", null);
            }
        }
        
        public static string RemoteDesktopDisplayPageView_Resolution {
            get {
                return GetResourceString("RemoteDesktopDisplayPageView_Resolution", null);
            }
        }
        
        public static string RemoteDesktopDisplayPageView_Resolution_NullText {
            get {
                return GetResourceString("RemoteDesktopDisplayPageView_Resolution_NullText", null);
            }
        }
        
        public static string RemoteDesktopDisplayPageView_Scale_Auto {
            get {
                return GetResourceString("RemoteDesktopDisplayPageView_Scale_Auto", null);
            }
        }
        
        public static string RemoteDesktopDisplayPageView_Title {
            get {
                return GetResourceString("RemoteDesktopDisplayPageView_Title", null);
            }
        }
        
        public static string RemoteDesktopExperiencePageView_BitmapCaching {
            get {
                return GetResourceString("RemoteDesktopExperiencePageView_BitmapCaching", null);
            }
        }
        
        public static string RemoteDesktopExperiencePageView_ConnectionSpeed {
            get {
                return GetResourceString("RemoteDesktopExperiencePageView_ConnectionSpeed", null);
            }
        }
        
        public static string RemoteDesktopExperiencePageView_ConnectionType_Auto {
            get {
                return GetResourceString("RemoteDesktopExperiencePageView_ConnectionType_Auto", null);
            }
        }
        
        public static string RemoteDesktopExperiencePageView_ConnectionType_FastBroadband {
            get {
                return GetResourceString("RemoteDesktopExperiencePageView_ConnectionType_FastBroadband", null);
            }
        }
        
        public static string RemoteDesktopExperiencePageView_ConnectionType_LAN {
            get {
                return GetResourceString("RemoteDesktopExperiencePageView_ConnectionType_LAN", null);
            }
        }
        
        public static string RemoteDesktopExperiencePageView_ConnectionType_Modem {
            get {
                return GetResourceString("RemoteDesktopExperiencePageView_ConnectionType_Modem", null);
            }
        }
        
        public static string RemoteDesktopExperiencePageView_ConnectionType_Satellite {
            get {
                return GetResourceString("RemoteDesktopExperiencePageView_ConnectionType_Satellite", null);
            }
        }
        
        public static string RemoteDesktopExperiencePageView_ConnectionType_SlowBroadband {
            get {
                return GetResourceString("RemoteDesktopExperiencePageView_ConnectionType_SlowBroadband", null);
            }
        }
        
        public static string RemoteDesktopExperiencePageView_ConnectionType_WAN {
            get {
                return GetResourceString("RemoteDesktopExperiencePageView_ConnectionType_WAN", null);
            }
        }
        
        public static string RemoteDesktopExperiencePageView_DesktopComposition {
            get {
                return GetResourceString("RemoteDesktopExperiencePageView_DesktopComposition", null);
            }
        }
        
        public static string RemoteDesktopExperiencePageView_FontSmoothing {
            get {
                return GetResourceString("RemoteDesktopExperiencePageView_FontSmoothing", null);
            }
        }
    }
}
