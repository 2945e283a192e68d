namespace SyviDor.Remote.Client.Resources.Localization
{
    internal static partial class Texts
    {
        public static string ChangePasswordView_Title
        {
            get => GetResourceString(nameof(ChangePasswordView_Title), null);
        }

        public static string ClipboardService_GetText_Error
        {
            get => GetResourceString(nameof(ClipboardService_GetText_Error), null);
        }

        public static string ClipboardService_SetText_Error
        {
            get => GetResourceString(nameof(ClipboardService_SetText_Error), null);
        }

        public static string ConnectionPreviewView_Duration_Header
        {
            get => GetResourceString(nameof(ConnectionPreviewView_Duration_Header), null);
        }

        public static string ConnectionPreviewView_Employee_Header
        {
            get => GetResourceString(nameof(ConnectionPreviewView_Employee_Header), null);
        }

        public static string ConnectionPreviewView_StartedAt_Header
        {
            get => GetResourceString(nameof(ConnectionPreviewView_StartedAt_Header), null);
        }

        public static string ConnectionPreviewViewModel_Button_Properties
        {
            get => GetResourceString(nameof(ConnectionPreviewViewModel_Button_Properties), null);
        }

        public static string ConnectionPreviewViewModel_Button_StartConnection
        {
            get => GetResourceString(nameof(ConnectionPreviewViewModel_Button_StartConnection), null);
        }

        public static string ConnectionPreviewViewModel_Button_StartRdpExternally
        {
            get => GetResourceString(nameof(ConnectionPreviewViewModel_Button_StartRdpExternally), null);
        }

        public static string ConnectionPreviewViewModel_ConnectedEmployees
        {
            get => GetResourceString(nameof(ConnectionPreviewViewModel_ConnectedEmployees), null);
        }

        public static string ConnectionPreviewViewModel_CopyWindowsPassword
        {
            get => GetResourceString(nameof(ConnectionPreviewViewModel_CopyWindowsPassword), null);
        }

        public static string ConnectionPreviewViewModel_CopyWindowsUsername
        {
            get => GetResourceString(nameof(ConnectionPreviewViewModel_CopyWindowsUsername), null);
        }

        public static string ConnectionPreviewViewModel_Description_NullText
        {
            get => GetResourceString(nameof(ConnectionPreviewViewModel_Description_NullText), null);
        }

        public static string ConnectionPreviewViewModel_NoSelection
        {
            get => GetResourceString(nameof(ConnectionPreviewViewModel_NoSelection), null);
        }

        public static string ConnectionPreviewViewModel_SessionLogs_Tab
        {
            get => GetResourceString(nameof(ConnectionPreviewViewModel_SessionLogs_Tab), null);
        }

        public static string ConnectionPreviewViewModel_Title
        {
            get => GetResourceString(nameof(ConnectionPreviewViewModel_Title), null);
        }

        public static string CreateAdditionalAppView_CreateButton
        {
            get => GetResourceString(nameof(CreateAdditionalAppView_CreateButton), null);
        }

        public static string CreateAdditionalAppView_Instructions
        {
            get => GetResourceString(nameof(CreateAdditionalAppView_Instructions), null);
        }

        public static string CreateAdditionalAppView_Name
        {
            get => GetResourceString(nameof(CreateAdditionalAppView_Name), null);
        }

        public static string CreateAdditionalAppView_Name_NullText
        {
            get => GetResourceString(nameof(CreateAdditionalAppView_Name_NullText), null);
        }

        public static string CreateAdditionalAppView_Spinner
        {
            get => GetResourceString(nameof(CreateAdditionalAppView_Spinner), null);
        }

        public static string CreateAdditionalAppView_Title
        {
            get => GetResourceString(nameof(CreateAdditionalAppView_Title), null);
        }

        public static string CreateCredentialSourceCredentialView_CreateButton
        {
            get => GetResourceString(nameof(CreateCredentialSourceCredentialView_CreateButton), null);
        }

        public static string CreateCredentialSourceCredentialView_Instructions
        {
            get => GetResourceString(nameof(CreateCredentialSourceCredentialView_Instructions), null);
        }

        public static string CreateCredentialSourceCredentialView_Name
        {
            get => GetResourceString(nameof(CreateCredentialSourceCredentialView_Name), null);
        }

        public static string CreateCredentialSourceCredentialView_Name_NullText
        {
            get => GetResourceString(nameof(CreateCredentialSourceCredentialView_Name_NullText), null);
        }

        public static string CreateCredentialSourceCredentialView_Notes
        {
            get => GetResourceString(nameof(CreateCredentialSourceCredentialView_Notes), null);
        }

        public static string CreateCredentialSourceCredentialView_Password
        {
            get => GetResourceString(nameof(CreateCredentialSourceCredentialView_Password), null);
        }

        public static string CreateCredentialSourceCredentialView_Spinner
        {
            get => GetResourceString(nameof(CreateCredentialSourceCredentialView_Spinner), null);
        }

        public static string CreateCredentialSourceCredentialView_Title
        {
            get => GetResourceString(nameof(CreateCredentialSourceCredentialView_Title), null);
        }

        public static string CreateCredentialSourceCredentialView_Username
        {
            get => GetResourceString(nameof(CreateCredentialSourceCredentialView_Username), null);
        }

        public static string CreateCredentialSourceFolderView_CreateButton
        {
            get => GetResourceString(nameof(CreateCredentialSourceFolderView_CreateButton), null);
        }

        public static string CreateCredentialSourceFolderView_Instructions
        {
            get => GetResourceString(nameof(CreateCredentialSourceFolderView_Instructions), null);
        }

        public static string CreateCredentialSourceFolderView_Name
        {
            get => GetResourceString(nameof(CreateCredentialSourceFolderView_Name), null);
        }

        public static string CreateCredentialSourceFolderView_Name_NullText
        {
            get => GetResourceString(nameof(CreateCredentialSourceFolderView_Name_NullText), null);
        }

        public static string CreateCredentialSourceFolderView_Notes
        {
            get => GetResourceString(nameof(CreateCredentialSourceFolderView_Notes), null);
        }

        public static string CreateCredentialSourceFolderView_Spinner
        {
            get => GetResourceString(nameof(CreateCredentialSourceFolderView_Spinner), null);
        }

        public static string CreateCredentialSourceFolderView_Title
        {
            get => GetResourceString(nameof(CreateCredentialSourceFolderView_Title), null);
        }

        public static string CreateCredentialSourceView_CreateButton
        {
            get => GetResourceString(nameof(CreateCredentialSourceView_CreateButton), null);
        }

        public static string CreateCredentialSourceView_Instructions
        {
            get => GetResourceString(nameof(CreateCredentialSourceView_Instructions), null);
        }

        public static string CreateCredentialSourceView_Name
        {
            get => GetResourceString(nameof(CreateCredentialSourceView_Name), null);
        }

        public static string CreateCredentialSourceView_Name_NullText
        {
            get => GetResourceString(nameof(CreateCredentialSourceView_Name_NullText), null);
        }

        public static string CreateCredentialSourceView_Spinner
        {
            get => GetResourceString(nameof(CreateCredentialSourceView_Spinner), null);
        }

        public static string CreateCredentialSourceView_Title
        {
            get => GetResourceString(nameof(CreateCredentialSourceView_Title), null);
        }

        public static string CreateCredentialSourceView_Type
        {
            get => GetResourceString(nameof(CreateCredentialSourceView_Type), null);
        }

        public static string CreateCredentialSourceView_Type_NullText
        {
            get => GetResourceString(nameof(CreateCredentialSourceView_Type_NullText), null);
        }

        public static string CreateEmployeeGroupView_Instructions
        {
            get => GetResourceString(nameof(CreateEmployeeGroupView_Instructions), null);
        }

        public static string CreateEmployeeGroupView_Name
        {
            get => GetResourceString(nameof(CreateEmployeeGroupView_Name), null);
        }

        public static string CreateEmployeeGroupView_SaveButton
        {
            get => GetResourceString(nameof(CreateEmployeeGroupView_SaveButton), null);
        }

        public static string CreateEmployeeGroupView_Spinner
        {
            get => GetResourceString(nameof(CreateEmployeeGroupView_Spinner), null);
        }

        public static string CreateEmployeeGroupView_Title
        {
            get => GetResourceString(nameof(CreateEmployeeGroupView_Title), null);
        }

        public static string CreateEmployeeView_Email
        {
            get => GetResourceString(nameof(CreateEmployeeView_Email), null);
        }

        public static string CreateEmployeeView_FirstName
        {
            get => GetResourceString(nameof(CreateEmployeeView_FirstName), null);
        }

        public static string CreateEmployeeView_Instructions
        {
            get => GetResourceString(nameof(CreateEmployeeView_Instructions), null);
        }

        public static string CreateEmployeeView_LastName
        {
            get => GetResourceString(nameof(CreateEmployeeView_LastName), null);
        }

        public static string CreateEmployeeView_OkButton
        {
            get => GetResourceString(nameof(CreateEmployeeView_OkButton), null);
        }

        public static string CreateEmployeeView_Password
        {
            get => GetResourceString(nameof(CreateEmployeeView_Password), null);
        }

        public static string CreateEmployeeView_Spinner
        {
            get => GetResourceString(nameof(CreateEmployeeView_Spinner), null);
        }

        public static string CreateEmployeeView_Title
        {
            get => GetResourceString(nameof(CreateEmployeeView_Title), null);
        }

        public static string CreateExportView_Instructions
        {
            get => GetResourceString(nameof(CreateExportView_Instructions), null);
        }

        public static string CreateExportView_Name
        {
            get => GetResourceString(nameof(CreateExportView_Name), null);
        }

        public static string CreateExportView_Name_NullText
        {
            get => GetResourceString(nameof(CreateExportView_Name_NullText), null);
        }

        public static string CreateExportView_OkButton
        {
            get => GetResourceString(nameof(CreateExportView_OkButton), null);
        }

        public static string CreateExportView_Spinner
        {
            get => GetResourceString(nameof(CreateExportView_Spinner), null);
        }

        public static string CreateExportView_Title
        {
            get => GetResourceString(nameof(CreateExportView_Title), null);
        }

        public static string CreateExportView_Type
        {
            get => GetResourceString(nameof(CreateExportView_Type), null);
        }

        public static string CreateExportView_Type_NullText
        {
            get => GetResourceString(nameof(CreateExportView_Type_NullText), null);
        }

        public static string CreateImportView_Instructions
        {
            get => GetResourceString(nameof(CreateImportView_Instructions), null);
        }

        public static string CreateImportView_Name
        {
            get => GetResourceString(nameof(CreateImportView_Name), null);
        }

        public static string CreateImportView_Name_NullText
        {
            get => GetResourceString(nameof(CreateImportView_Name_NullText), null);
        }

        public static string CreateImportView_OkButton
        {
            get => GetResourceString(nameof(CreateImportView_OkButton), null);
        }

        public static string CreateImportView_Spinner
        {
            get => GetResourceString(nameof(CreateImportView_Spinner), null);
        }

        public static string CreateImportView_Title
        {
            get => GetResourceString(nameof(CreateImportView_Title), null);
        }

        public static string CreateImportView_Type
        {
            get => GetResourceString(nameof(CreateImportView_Type), null);
        }

        public static string CreateImportView_Type_NullText
        {
            get => GetResourceString(nameof(CreateImportView_Type_NullText), null);
        }

        public static string CreateVaultFolderView_Instructions
        {
            get => GetResourceString(nameof(CreateVaultFolderView_Instructions), null);
        }

        public static string CreateVaultFolderView_NullText
        {
            get => GetResourceString(nameof(CreateVaultFolderView_NullText), null);
        }

        public static string CreateVaultFolderView_OkButton
        {
            get => GetResourceString(nameof(CreateVaultFolderView_OkButton), null);
        }

        public static string CreateVaultFolderView_Title
        {
            get => GetResourceString(nameof(CreateVaultFolderView_Title), null);
        }

        public static string CreateVaultItemView_Host
        {
            get => GetResourceString(nameof(CreateVaultItemView_Host), null);
        }

        public static string CreateVaultItemView_Host_NullText
        {
            get => GetResourceString(nameof(CreateVaultItemView_Host_NullText), null);
        }

        public static string CreateVaultItemView_Instructions
        {
            get => GetResourceString(nameof(CreateVaultItemView_Instructions), null);
        }

        public static string CreateVaultItemView_Name
        {
            get => GetResourceString(nameof(CreateVaultItemView_Name), null);
        }

        public static string CreateVaultItemView_OkButton
        {
            get => GetResourceString(nameof(CreateVaultItemView_OkButton), null);
        }

        public static string CreateVaultItemView_SupremoId
        {
            get => GetResourceString(nameof(CreateVaultItemView_SupremoId), null);
        }

        public static string CreateVaultItemView_SupremoId_NullText
        {
            get => GetResourceString(nameof(CreateVaultItemView_SupremoId_NullText), null);
        }

        public static string CreateVaultItemView_TeamViewerId
        {
            get => GetResourceString(nameof(CreateVaultItemView_TeamViewerId), null);
        }

        public static string CreateVaultItemView_TeamViewerId_NullText
        {
            get => GetResourceString(nameof(CreateVaultItemView_TeamViewerId_NullText), null);
        }

        public static string CreateVaultItemView_Title
        {
            get => GetResourceString(nameof(CreateVaultItemView_Title), null);
        }

        public static string CreateVaultItemView_Type
        {
            get => GetResourceString(nameof(CreateVaultItemView_Type), null);
        }

        public static string CreateVaultItemView_Type_FileBrowser
        {
            get => GetResourceString(nameof(CreateVaultItemView_Type_FileBrowser), null);
        }

        public static string CreateVaultItemView_Type_NullText
        {
            get => GetResourceString(nameof(CreateVaultItemView_Type_NullText), null);
        }

        public static string CreateVaultItemView_Type_Rdp
        {
            get => GetResourceString(nameof(CreateVaultItemView_Type_Rdp), null);
        }

        public static string CreateVaultItemView_Type_Ssh
        {
            get => GetResourceString(nameof(CreateVaultItemView_Type_Ssh), null);
        }

        public static string CreateVaultItemView_Type_Supremo
        {
            get => GetResourceString(nameof(CreateVaultItemView_Type_Supremo), null);
        }

        public static string CreateVaultItemView_Type_TeamViewer
        {
            get => GetResourceString(nameof(CreateVaultItemView_Type_TeamViewer), null);
        }

        public static string CreateVaultItemView_Type_Vnc
        {
            get => GetResourceString(nameof(CreateVaultItemView_Type_Vnc), null);
        }

        public static string CreateVaultItemView_Type_Website
        {
            get => GetResourceString(nameof(CreateVaultItemView_Type_Website), null);
        }

        public static string CreateVaultItemView_Url
        {
            get => GetResourceString(nameof(CreateVaultItemView_Url), null);
        }

        public static string CreateVaultItemView_Url_NullText
        {
            get => GetResourceString(nameof(CreateVaultItemView_Url_NullText), null);
        }

        public static string CreateVaultView_Instructions
        {
            get => GetResourceString(nameof(CreateVaultView_Instructions), null);
        }

        public static string CreateVaultView_NullText
        {
            get => GetResourceString(nameof(CreateVaultView_NullText), null);
        }

        public static string CreateVaultView_OkButton
        {
            get => GetResourceString(nameof(CreateVaultView_OkButton), null);
        }

        public static string CreateVaultView_Title
        {
            get => GetResourceString(nameof(CreateVaultView_Title), null);
        }

        public static string CredentialSourceApiService_LoginAtPPS
        {
            get => GetResourceString(nameof(CredentialSourceApiService_LoginAtPPS), null);
        }

        public static string CredentialSourceManagementView_CreateNew
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_CreateNew), null);
        }

        public static string CredentialSourceManagementView_Data
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_Data), null);
        }

        public static string CredentialSourceManagementView_Delete
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_Delete), null);
        }

        public static string CredentialSourceManagementView_Delete_Button
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_Delete_Button), null);
        }

        public static string CredentialSourceManagementView_Delete_CancelButton
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_Delete_CancelButton), null);
        }

        public static string CredentialSourceManagementView_Delete_Message
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_Delete_Message), null);
        }

        public static string CredentialSourceManagementView_Delete_Title
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_Delete_Title), null);
        }

        public static string CredentialSourceManagementView_HasChangesDot
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_HasChangesDot), null);
        }

        public static string CredentialSourceManagementView_Keeper
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_Keeper), null);
        }

        public static string CredentialSourceManagementView_Keeper_AccessToken
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_Keeper_AccessToken), null);
        }

        public static string CredentialSourceManagementView_Keeper_AccessToken_NullText
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_Keeper_AccessToken_NullText), null);
        }

        public static string CredentialSourceManagementView_Keeper_Connect
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_Keeper_Connect), null);
        }

        public static string CredentialSourceManagementView_Keeper_Connect_Tooltip
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_Keeper_Connect_Tooltip), null);
        }

        public static string CredentialSourceManagementView_Keeper_ConnectionSuccess_Message
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_Keeper_ConnectionSuccess_Message), null);
        }

        public static string CredentialSourceManagementView_Keeper_ConnectionSuccess_Title
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_Keeper_ConnectionSuccess_Title), null);
        }

        public static string CredentialSourceManagementView_Keeper_Description
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_Keeper_Description), null);
        }

        public static string CredentialSourceManagementView_LayoutPanel
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_LayoutPanel), null);
        }

        public static string CredentialSourceManagementView_Name
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_Name), null);
        }

        public static string CredentialSourceManagementView_NoSources_Button
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_NoSources_Button), null);
        }

        public static string CredentialSourceManagementView_NoSources_Message
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_NoSources_Message), null);
        }

        public static string CredentialSourceManagementView_NoSources_Title
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_NoSources_Title), null);
        }

        public static string CredentialSourceManagementView_PendingChanges_CancelButton
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_PendingChanges_CancelButton), null);
        }

        public static string CredentialSourceManagementView_PendingChanges_DiscardButton
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_PendingChanges_DiscardButton), null);
        }

        public static string CredentialSourceManagementView_PendingChanges_Message
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_PendingChanges_Message), null);
        }

        public static string CredentialSourceManagementView_PendingChanges_Title
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_PendingChanges_Title), null);
        }

        public static string CredentialSourceManagementView_PleasantPasswordServer
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_PleasantPasswordServer), null);
        }

        public static string CredentialSourceManagementView_PleasantPasswordServer_Description
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_PleasantPasswordServer_Description), null);
        }

        public static string CredentialSourceManagementView_PleasantPasswordServer_Login
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_PleasantPasswordServer_Login), null);
        }

        public static string CredentialSourceManagementView_PleasantPasswordServer_Login_Tooltip
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_PleasantPasswordServer_Login_Tooltip), null);
        }

        public static string CredentialSourceManagementView_PleasantPasswordServer_Url
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_PleasantPasswordServer_Url), null);
        }

        public static string CredentialSourceManagementView_PleasantPasswordServer_Url_NullText
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_PleasantPasswordServer_Url_NullText), null);
        }

        public static string CredentialSourceManagementView_PPS_LoginSuccess_Message
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_PPS_LoginSuccess_Message), null);
        }

        public static string CredentialSourceManagementView_PPS_LoginSuccess_Title
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_PPS_LoginSuccess_Title), null);
        }

        public static string CredentialSourceManagementView_Refresh
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_Refresh), null);
        }

        public static string CredentialSourceManagementView_RevertChanges
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_RevertChanges), null);
        }

        public static string CredentialSourceManagementView_RibbonPageGroup_General
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_RibbonPageGroup_General), null);
        }

        public static string CredentialSourceManagementView_RibbonPageGroup_Selected
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_RibbonPageGroup_Selected), null);
        }

        public static string CredentialSourceManagementView_Save
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_Save), null);
        }

        public static string CredentialSourceManagementView_SaveAll
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_SaveAll), null);
        }

        public static string CredentialSourceManagementView_Title
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_Title), null);
        }

        public static string CredentialSourceManagementView_UnsavedChanges_CancelButton
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_UnsavedChanges_CancelButton), null);
        }

        public static string CredentialSourceManagementView_UnsavedChanges_Message
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_UnsavedChanges_Message), null);
        }

        public static string CredentialSourceManagementView_UnsavedChanges_SaveButton
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_UnsavedChanges_SaveButton), null);
        }

        public static string CredentialSourceManagementView_UnsavedChanges_Title
        {
            get => GetResourceString(nameof(CredentialSourceManagementView_UnsavedChanges_Title), null);
        }

        public static string CurrentUserView_ConnectedTo
        {
            get => GetResourceString(nameof(CurrentUserView_ConnectedTo), null);
        }

        public static string CurrentUserView_ConnectToServer
        {
            get => GetResourceString(nameof(CurrentUserView_ConnectToServer), null);
        }

        public static string CurrentUserView_Email
        {
            get => GetResourceString(nameof(CurrentUserView_Email), null);
        }

        public static string CurrentUserView_Email_DefaultNullText
        {
            get => GetResourceString(nameof(CurrentUserView_Email_DefaultNullText), null);
        }

        public static string CurrentUserView_Email_SSONullText
        {
            get => GetResourceString(nameof(CurrentUserView_Email_SSONullText), null);
        }

        public static string CurrentUserView_Error
        {
            get => GetResourceString(nameof(CurrentUserView_Error), null);
        }

        public static string CurrentUserView_Instructions
        {
            get => GetResourceString(nameof(CurrentUserView_Instructions), null);
        }

        public static string CurrentUserView_LoggedInAs
        {
            get => GetResourceString(nameof(CurrentUserView_LoggedInAs), null);
        }

        public static string CurrentUserView_LoggedOut
        {
            get => GetResourceString(nameof(CurrentUserView_LoggedOut), null);
        }

        public static string CurrentUserView_Login
        {
            get => GetResourceString(nameof(CurrentUserView_Login), null);
        }

        public static string CurrentUserView_LoginServerUrl
        {
            get => GetResourceString(nameof(CurrentUserView_LoginServerUrl), null);
        }

        public static string CurrentUserView_LoginServerUrl_NullText
        {
            get => GetResourceString(nameof(CurrentUserView_LoginServerUrl_NullText), null);
        }

        public static string CurrentUserView_Logout
        {
            get => GetResourceString(nameof(CurrentUserView_Logout), null);
        }

        public static string CurrentUserView_LogoutNotPossible_Message
        {
            get => GetResourceString(nameof(CurrentUserView_LogoutNotPossible_Message), null);
        }

        public static string CurrentUserView_LogoutNotPossible_Title
        {
            get => GetResourceString(nameof(CurrentUserView_LogoutNotPossible_Title), null);
        }

        public static string CurrentUserView_Name
        {
            get => GetResourceString(nameof(CurrentUserView_Name), null);
        }

        public static string CurrentUserView_Password
        {
            get => GetResourceString(nameof(CurrentUserView_Password), null);
        }

        public static string CurrentUserView_Password_DefaultNullText
        {
            get => GetResourceString(nameof(CurrentUserView_Password_DefaultNullText), null);
        }

        public static string CurrentUserView_Password_SSONullText
        {
            get => GetResourceString(nameof(CurrentUserView_Password_SSONullText), null);
        }

        public static string CurrentUserView_ServerUrl
        {
            get => GetResourceString(nameof(CurrentUserView_ServerUrl), null);
        }

        public static string CurrentUserView_ShowEmailAndPassword
        {
            get => GetResourceString(nameof(CurrentUserView_ShowEmailAndPassword), null);
        }

        public static string CurrentUserView_Title
        {
            get => GetResourceString(nameof(CurrentUserView_Title), null);
        }

        public static string CurrentUserView_WelcomeUser
        {
            get => GetResourceString(nameof(CurrentUserView_WelcomeUser), null);
        }

        public static string CustomRdpCredentialsView_Instructions
        {
            get => GetResourceString(nameof(CustomRdpCredentialsView_Instructions), null);
        }

        public static string CustomRdpCredentialsView_OkButton
        {
            get => GetResourceString(nameof(CustomRdpCredentialsView_OkButton), null);
        }

        public static string CustomRdpCredentialsView_Title
        {
            get => GetResourceString(nameof(CustomRdpCredentialsView_Title), null);
        }

        public static string CustomRdpCredentialsView_Title_Format
        {
            get => GetResourceString(nameof(CustomRdpCredentialsView_Title_Format), null);
        }

        public static string DashboardPanelView_OpenConnections
        {
            get => GetResourceString(nameof(DashboardPanelView_OpenConnections), null);
        }

        public static string DashboardPanelView_Title
        {
            get => GetResourceString(nameof(DashboardPanelView_Title), null);
        }

        public static string DesktopShortcutService_CreateShortcut_Error
        {
            get => GetResourceString(nameof(DesktopShortcutService_CreateShortcut_Error), null);
        }

        public static string DesktopShortcutService_CreateShortcutFile_Description
        {
            get => GetResourceString(nameof(DesktopShortcutService_CreateShortcutFile_Description), null);
        }

        public static string DialogService_Button_Cancel
        {
            get => GetResourceString(nameof(DialogService_Button_Cancel), null);
        }

        public static string DialogService_Button_No
        {
            get => GetResourceString(nameof(DialogService_Button_No), null);
        }

        public static string DialogService_Button_Ok
        {
            get => GetResourceString(nameof(DialogService_Button_Ok), null);
        }

        public static string DialogService_Button_Yes
        {
            get => GetResourceString(nameof(DialogService_Button_Yes), null);
        }

        public static string DialogService_Error_Title
        {
            get => GetResourceString(nameof(DialogService_Error_Title), null);
        }

        public static string DialogService_NoRights_Message
        {
            get => GetResourceString(nameof(DialogService_NoRights_Message), null);
        }

        public static string DialogService_NoRights_Title
        {
            get => GetResourceString(nameof(DialogService_NoRights_Title), null);
        }

        public static string DialogService_NotImplemented_Message
        {
            get => GetResourceString(nameof(DialogService_NotImplemented_Message), null);
        }

        public static string DialogService_NotImplemented_Title
        {
            get => GetResourceString(nameof(DialogService_NotImplemented_Title), null);
        }

        public static string DownloadProgressView_BytesTransferred
        {
            get => GetResourceString(nameof(DownloadProgressView_BytesTransferred), null);
        }

        public static string DownloadProgressView_CancelConfirmation_Message => GetResourceString(nameof(DownloadProgressView_CancelConfirmation_Message));

        public static string DownloadProgressView_CancelConfirmation_Title => GetResourceString(nameof(DownloadProgressView_CancelConfirmation_Title));

        public static string DownloadProgressView_Title
        {
            get => GetResourceString(nameof(DownloadProgressView_Title), null);
        }

        public static string EmployeeGroupsManagementView_CreateNew
        {
            get => GetResourceString(nameof(EmployeeGroupsManagementView_CreateNew), null);
        }

        public static string EmployeeGroupsManagementView_Data
        {
            get => GetResourceString(nameof(EmployeeGroupsManagementView_Data), null);
        }

        public static string EmployeeGroupsManagementView_Delete
        {
            get => GetResourceString(nameof(EmployeeGroupsManagementView_Delete), null);
        }

        public static string EmployeeGroupsManagementView_Delete_CancelButton
        {
            get => GetResourceString(nameof(EmployeeGroupsManagementView_Delete_CancelButton), null);
        }

        public static string EmployeeGroupsManagementView_Delete_Message
        {
            get => GetResourceString(nameof(EmployeeGroupsManagementView_Delete_Message), null);
        }

        public static string EmployeeGroupsManagementView_Delete_OkButton
        {
            get => GetResourceString(nameof(EmployeeGroupsManagementView_Delete_OkButton), null);
        }

        public static string EmployeeGroupsManagementView_Delete_Title
        {
            get => GetResourceString(nameof(EmployeeGroupsManagementView_Delete_Title), null);
        }

        public static string EmployeeGroupsManagementView_HasChangesDot
        {
            get => GetResourceString(nameof(EmployeeGroupsManagementView_HasChangesDot), null);
        }

        public static string EmployeeGroupsManagementView_LayoutPanel
        {
            get => GetResourceString(nameof(EmployeeGroupsManagementView_LayoutPanel), null);
        }

        public static string EmployeeGroupsManagementView_Name
        {
            get => GetResourceString(nameof(EmployeeGroupsManagementView_Name), null);
        }

        public static string EmployeeGroupsManagementView_NoGroups_Button
        {
            get => GetResourceString(nameof(EmployeeGroupsManagementView_NoGroups_Button), null);
        }

        public static string EmployeeGroupsManagementView_NoGroups_Message
        {
            get => GetResourceString(nameof(EmployeeGroupsManagementView_NoGroups_Message), null);
        }

        public static string EmployeeGroupsManagementView_NoGroups_Title
        {
            get => GetResourceString(nameof(EmployeeGroupsManagementView_NoGroups_Title), null);
        }

        public static string EmployeeGroupsManagementView_Refresh
        {
            get => GetResourceString(nameof(EmployeeGroupsManagementView_Refresh), null);
        }

        public static string EmployeeGroupsManagementView_RevertChanges
        {
            get => GetResourceString(nameof(EmployeeGroupsManagementView_RevertChanges), null);
        }

        public static string EmployeeGroupsManagementView_RibbonPageGroup_General
        {
            get => GetResourceString(nameof(EmployeeGroupsManagementView_RibbonPageGroup_General), null);
        }

        public static string EmployeeGroupsManagementView_RibbonPageGroup_Selected
        {
            get => GetResourceString(nameof(EmployeeGroupsManagementView_RibbonPageGroup_Selected), null);
        }

        public static string EmployeeGroupsManagementView_Save
        {
            get => GetResourceString(nameof(EmployeeGroupsManagementView_Save), null);
        }

        public static string EmployeeGroupsManagementView_SaveAll
        {
            get => GetResourceString(nameof(EmployeeGroupsManagementView_SaveAll), null);
        }
    }
}
