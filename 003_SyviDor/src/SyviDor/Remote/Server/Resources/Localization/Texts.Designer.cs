namespace SyviDor.Remote.Server.Resources.Localization;

internal static class Texts
{
    private static global::System.Resources.ResourceManager? s_resourceManager;
    public static global::System.Resources.ResourceManager ResourceManager => s_resourceManager ??= new(typeof(Texts));
    public static global::System.Globalization.CultureInfo? Culture { get; set; }

    /// <summary>
    /// Sucht nach einer lokalisierten Zeichenfolge.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    [return:global::System.Diagnostics.CodeAnalysis.NotNullIfNotNull("defaultValue")]
    internal static string? GetResourceString(string resourceKey, string? defaultValue = null) => ResourceManager.GetString(resourceKey, Culture) ?? defaultValue;

    public static string AboutPage_Alt_About => GetResourceString("AboutPage_Alt_About")!;

    public static string AboutPage_Alt_Contact => GetResourceString("AboutPage_Alt_Contact")!;

    public static string AboutPage_Contact_Email_General_Label => GetResourceString("AboutPage_Contact_Email_General_Label")!;

    public static string AboutPage_Contact_Email_Sales_Label => GetResourceString("AboutPage_Contact_Email_Sales_Label")!;

    public static string AboutPage_Contact_Title => GetResourceString("AboutPage_Contact_Title")!;

    public static string AboutPage_Contact_Website_Label => GetResourceString("AboutPage_Contact_Website_Label")!;

    public static string AboutPage_Description => GetResourceString("AboutPage_Description")!;

    public static string AboutPage_Icons_From => GetResourceString("AboutPage_Icons_From")!;

    public static string AboutPage_OpenSource_Link => GetResourceString("AboutPage_OpenSource_Link")!;

    public static string AccessControlService_VaultAccessDenied_Read_Detail => GetResourceString("AccessControlService_VaultAccessDenied_Read_Detail")!;

    public static string AccessControlService_VaultAccessDenied_Write_Detail => GetResourceString("AccessControlService_VaultAccessDenied_Write_Detail")!;

    public static string AccessControlService_VaultFolderAccessDenied_Read_Detail => GetResourceString("AccessControlService_VaultFolderAccessDenied_Read_Detail")!;

    public static string AccessControlService_VaultFolderAccessDenied_Write_Detail => GetResourceString("AccessControlService_VaultFolderAccessDenied_Write_Detail")!;

    public static string AccessControlService_VaultItemAccessDenied_Read_Detail => GetResourceString("AccessControlService_VaultItemAccessDenied_Read_Detail")!;

    public static string AccessControlService_VaultItemAccessDenied_Write_Detail => GetResourceString("AccessControlService_VaultItemAccessDenied_Write_Detail")!;

    public static string ActionLogService_AccessControlChanged_Action => GetResourceString("ActionLogService_AccessControlChanged_Action")!;

    public static string ActionLogService_EmployeeDeleted_Action => GetResourceString("ActionLogService_EmployeeDeleted_Action")!;

    public static string ActionLogService_EmployeeDeleted_Message => GetResourceString("ActionLogService_EmployeeDeleted_Message")!;

    public static string ActionLogService_EmployeeGroupCreated_Action => GetResourceString("ActionLogService_EmployeeGroupCreated_Action")!;

    public static string ActionLogService_EmployeeGroupCreated_Message => GetResourceString("ActionLogService_EmployeeGroupCreated_Message")!;

    public static string ActionLogService_EmployeeGroupDeleted_Action => GetResourceString("ActionLogService_EmployeeGroupDeleted_Action")!;

    public static string ActionLogService_EmployeeGroupDeleted_Message => GetResourceString("ActionLogService_EmployeeGroupDeleted_Message")!;

    public static string ActionLogService_EmployeeGroupEmployeesUpdated_Action => GetResourceString("ActionLogService_EmployeeGroupEmployeesUpdated_Action")!;

    public static string ActionLogService_EmployeeGroupEmployeesUpdated_Message => GetResourceString("ActionLogService_EmployeeGroupEmployeesUpdated_Message")!;

    public static string ActionLogService_EmployeeGroupNameUpdated_Action => GetResourceString("ActionLogService_EmployeeGroupNameUpdated_Action")!;

    public static string ActionLogService_EmployeeGroupNameUpdated_Message => GetResourceString("ActionLogService_EmployeeGroupNameUpdated_Message")!;

    public static string ActionLogService_VaultAccessControlEntriesUpdated_Message => GetResourceString("ActionLogService_VaultAccessControlEntriesUpdated_Message")!;

    public static string ActionLogService_VaultCreated_Action => GetResourceString("ActionLogService_VaultCreated_Action")!;

    public static string ActionLogService_VaultCreated_Message => GetResourceString("ActionLogService_VaultCreated_Message")!;

    public static string ActionLogService_VaultDeleted_Action => GetResourceString("ActionLogService_VaultDeleted_Action")!;

    public static string ActionLogService_VaultDeleted_Message => GetResourceString("ActionLogService_VaultDeleted_Message")!;

    public static string ActionLogService_VaultDescriptionUpdated_Action => GetResourceString("ActionLogService_VaultDescriptionUpdated_Action")!;

    public static string ActionLogService_VaultDescriptionUpdated_Message => GetResourceString("ActionLogService_VaultDescriptionUpdated_Message")!;

    public static string ActionLogService_VaultFolderAccessControlEntriesUpdated_Message => GetResourceString("ActionLogService_VaultFolderAccessControlEntriesUpdated_Message")!;

    public static string ActionLogService_VaultFolderCreated_Action => GetResourceString("ActionLogService_VaultFolderCreated_Action")!;

    public static string ActionLogService_VaultFolderCreated_Message => GetResourceString("ActionLogService_VaultFolderCreated_Message")!;

    public static string ActionLogService_VaultFolderDeleted_Action => GetResourceString("ActionLogService_VaultFolderDeleted_Action")!;

    public static string ActionLogService_VaultFolderDeleted_Message => GetResourceString("ActionLogService_VaultFolderDeleted_Message")!;

    public static string ActionLogService_VaultFolderDescriptionUpdated_Action => GetResourceString("ActionLogService_VaultFolderDescriptionUpdated_Action")!;

    public static string ActionLogService_VaultFolderDescriptionUpdated_Message => GetResourceString("ActionLogService_VaultFolderDescriptionUpdated_Message")!;

    public static string ActionLogService_VaultFolderNameUpdated_Action => GetResourceString("ActionLogService_VaultFolderNameUpdated_Action")!;

    public static string ActionLogService_VaultFolderNameUpdated_Message => GetResourceString("ActionLogService_VaultFolderNameUpdated_Message")!;

    public static string ActionLogService_VaultFolderParentFolderUpdated_Action => GetResourceString("ActionLogService_VaultFolderParentFolderUpdated_Action")!;

    public static string ActionLogService_VaultFolderParentFolderUpdated_Message => GetResourceString("ActionLogService_VaultFolderParentFolderUpdated_Message")!;

    public static string ActionLogService_VaultFolderPersonalRdpCredentialUpdated_Action => GetResourceString("ActionLogService_VaultFolderPersonalRdpCredentialUpdated_Action")!;

    public static string ActionLogService_VaultFolderPersonalRdpCredentialUpdated_Message => GetResourceString("ActionLogService_VaultFolderPersonalRdpCredentialUpdated_Message")!;

    public static string ActionLogService_VaultFolderPersonalSshCredentialUpdated_Action => GetResourceString("ActionLogService_VaultFolderPersonalSshCredentialUpdated_Action")!;

    public static string ActionLogService_VaultFolderPersonalSshCredentialUpdated_Message => GetResourceString("ActionLogService_VaultFolderPersonalSshCredentialUpdated_Message")!;

    public static string ActionLogService_VaultFolderPersonalVncCredentialUpdated_Action => GetResourceString("ActionLogService_VaultFolderPersonalVncCredentialUpdated_Action")!;

    public static string ActionLogService_VaultFolderPersonalVncCredentialUpdated_Message => GetResourceString("ActionLogService_VaultFolderPersonalVncCredentialUpdated_Message")!;

    public static string ActionLogService_VaultFolderPersonalWebsiteCredentialUpdated_Action => GetResourceString("ActionLogService_VaultFolderPersonalWebsiteCredentialUpdated_Action")!;

    public static string ActionLogService_VaultFolderPersonalWebsiteCredentialUpdated_Message => GetResourceString("ActionLogService_VaultFolderPersonalWebsiteCredentialUpdated_Message")!;

    public static string ActionLogService_VaultFolderRdpCredentialUpdated_Action => GetResourceString("ActionLogService_VaultFolderRdpCredentialUpdated_Action")!;

    public static string ActionLogService_VaultFolderRdpCredentialUpdated_Message => GetResourceString("ActionLogService_VaultFolderRdpCredentialUpdated_Message")!;

    public static string ActionLogService_VaultFolderSshCredentialUpdated_Action => GetResourceString("ActionLogService_VaultFolderSshCredentialUpdated_Action")!;

    public static string ActionLogService_VaultFolderSshCredentialUpdated_Message => GetResourceString("ActionLogService_VaultFolderSshCredentialUpdated_Message")!;

    public static string ActionLogService_VaultFolderVncCredentialUpdated_Action => GetResourceString("ActionLogService_VaultFolderVncCredentialUpdated_Action")!;

    public static string ActionLogService_VaultFolderVncCredentialUpdated_Message => GetResourceString("ActionLogService_VaultFolderVncCredentialUpdated_Message")!;

    public static string ActionLogService_VaultFolderWebsiteCredentialUpdated_Action => GetResourceString("ActionLogService_VaultFolderWebsiteCredentialUpdated_Action")!;

    public static string ActionLogService_VaultFolderWebsiteCredentialUpdated_Message => GetResourceString("ActionLogService_VaultFolderWebsiteCredentialUpdated_Message")!;

    public static string ActionLogService_VaultItemAccessControlEntriesUpdated_Message => GetResourceString("ActionLogService_VaultItemAccessControlEntriesUpdated_Message")!;

    public static string ActionLogService_VaultItemAdditionalAppCredentialUpdated_Action => GetResourceString("ActionLogService_VaultItemAdditionalAppCredentialUpdated_Action")!;

    public static string ActionLogService_VaultItemAdditionalAppCredentialUpdated_Message => GetResourceString("ActionLogService_VaultItemAdditionalAppCredentialUpdated_Message")!;

    public static string ActionLogService_VaultItemAdditionalAppHostUpdated_Action => GetResourceString("ActionLogService_VaultItemAdditionalAppHostUpdated_Action")!;

    public static string ActionLogService_VaultItemAdditionalAppHostUpdated_Message => GetResourceString("ActionLogService_VaultItemAdditionalAppHostUpdated_Message")!;

    public static string ActionLogService_VaultItemCreated_Action => GetResourceString("ActionLogService_VaultItemCreated_Action")!;

    public static string ActionLogService_VaultItemCreated_Message => GetResourceString("ActionLogService_VaultItemCreated_Message")!;

    public static string ActionLogService_VaultItemDeleted_Action => GetResourceString("ActionLogService_VaultItemDeleted_Action")!;

    public static string ActionLogService_VaultItemDeleted_Message => GetResourceString("ActionLogService_VaultItemDeleted_Message")!;

    public static string ActionLogService_VaultItemDescriptionUpdated_Action => GetResourceString("ActionLogService_VaultItemDescriptionUpdated_Action")!;

    public static string ActionLogService_VaultItemDescriptionUpdated_Message => GetResourceString("ActionLogService_VaultItemDescriptionUpdated_Message")!;

    public static string ActionLogService_VaultItemFileBrowserBrowserTypeUpdated_Action => GetResourceString("ActionLogService_VaultItemFileBrowserBrowserTypeUpdated_Action")!;

    public static string ActionLogService_VaultItemFileBrowserBrowserTypeUpdated_Message => GetResourceString("ActionLogService_VaultItemFileBrowserBrowserTypeUpdated_Message")!;

    public static string ActionLogService_VaultItemFileBrowserCredentialUpdated_Action => GetResourceString("ActionLogService_VaultItemFileBrowserCredentialUpdated_Action")!;

    public static string ActionLogService_VaultItemFileBrowserCredentialUpdated_Message => GetResourceString("ActionLogService_VaultItemFileBrowserCredentialUpdated_Message")!;

    public static string ActionLogService_VaultItemFileBrowserHostUpdated_Action => GetResourceString("ActionLogService_VaultItemFileBrowserHostUpdated_Action")!;

    public static string ActionLogService_VaultItemFileBrowserHostUpdated_Message => GetResourceString("ActionLogService_VaultItemFileBrowserHostUpdated_Message")!;

    public static string ActionLogService_VaultItemFileBrowserPortUpdated_Action => GetResourceString("ActionLogService_VaultItemFileBrowserPortUpdated_Action")!;

    public static string ActionLogService_VaultItemFileBrowserPortUpdated_Message => GetResourceString("ActionLogService_VaultItemFileBrowserPortUpdated_Message")!;

    public static string ActionLogService_VaultItemFileBrowserSecurityProtocolUpdated_Action => GetResourceString("ActionLogService_VaultItemFileBrowserSecurityProtocolUpdated_Action")!;

    public static string ActionLogService_VaultItemFileBrowserSecurityProtocolUpdated_Message => GetResourceString("ActionLogService_VaultItemFileBrowserSecurityProtocolUpdated_Message")!;

    public static string ActionLogService_VaultItemNameUpdated_Action => GetResourceString("ActionLogService_VaultItemNameUpdated_Action")!;

    public static string ActionLogService_VaultItemNameUpdated_Message => GetResourceString("ActionLogService_VaultItemNameUpdated_Message")!;

    public static string ActionLogService_VaultItemParentFolderUpdated_Action => GetResourceString("ActionLogService_VaultItemParentFolderUpdated_Action")!;

    public static string ActionLogService_VaultItemParentFolderUpdated_Message => GetResourceString("ActionLogService_VaultItemParentFolderUpdated_Message")!;

    public static string ActionLogService_VaultItemPersonalAdditionalAppCredentialUpdated_Action => GetResourceString("ActionLogService_VaultItemPersonalAdditionalAppCredentialUpdated_Action")!;

    public static string ActionLogService_VaultItemPersonalAdditionalAppCredentialUpdated_Message => GetResourceString("ActionLogService_VaultItemPersonalAdditionalAppCredentialUpdated_Message")!;

    public static string ActionLogService_VaultItemPersonalFileBrowserCredentialUpdated_Action => GetResourceString("ActionLogService_VaultItemPersonalFileBrowserCredentialUpdated_Action")!;

    public static string ActionLogService_VaultItemPersonalFileBrowserCredentialUpdated_Message => GetResourceString("ActionLogService_VaultItemPersonalFileBrowserCredentialUpdated_Message")!;

    public static string ActionLogService_VaultItemPersonalRdpCredentialUpdated_Action => GetResourceString("ActionLogService_VaultItemPersonalRdpCredentialUpdated_Action")!;

    public static string ActionLogService_VaultItemPersonalRdpCredentialUpdated_Message => GetResourceString("ActionLogService_VaultItemPersonalRdpCredentialUpdated_Message")!;

    public static string ActionLogService_VaultItemPersonalSshCredentialUpdated_Action => GetResourceString("ActionLogService_VaultItemPersonalSshCredentialUpdated_Action")!;

    public static string ActionLogService_VaultItemPersonalSshCredentialUpdated_Message => GetResourceString("ActionLogService_VaultItemPersonalSshCredentialUpdated_Message")!;

    public static string ActionLogService_VaultItemPersonalVncCredentialUpdated_Action => GetResourceString("ActionLogService_VaultItemPersonalVncCredentialUpdated_Action")!;

    public static string ActionLogService_VaultItemPersonalVncCredentialUpdated_Message => GetResourceString("ActionLogService_VaultItemPersonalVncCredentialUpdated_Message")!;

    public static string ActionLogService_VaultItemPersonalWebsiteCredentialUpdated_Action => GetResourceString("ActionLogService_VaultItemPersonalWebsiteCredentialUpdated_Action")!;

    public static string ActionLogService_VaultItemPersonalWebsiteCredentialUpdated_Message => GetResourceString("ActionLogService_VaultItemPersonalWebsiteCredentialUpdated_Message")!;

    public static string ActionLogService_VaultItemRdpCredentialUpdated_Action => GetResourceString("ActionLogService_VaultItemRdpCredentialUpdated_Action")!;

    public static string ActionLogService_VaultItemRdpCredentialUpdated_Message => GetResourceString("ActionLogService_VaultItemRdpCredentialUpdated_Message")!;

    public static string ActionLogService_VaultItemRdpHostUpdated_Action => GetResourceString("ActionLogService_VaultItemRdpHostUpdated_Action")!;

    public static string ActionLogService_VaultItemRdpHostUpdated_Message => GetResourceString("ActionLogService_VaultItemRdpHostUpdated_Message")!;

    public static string ActionLogService_VaultItemSshCredentialUpdated_Action => GetResourceString("ActionLogService_VaultItemSshCredentialUpdated_Action")!;

    public static string ActionLogService_VaultItemSshCredentialUpdated_Message => GetResourceString("ActionLogService_VaultItemSshCredentialUpdated_Message")!;

    public static string ActionLogService_VaultItemSshFingerprintUpdated_Action => GetResourceString("ActionLogService_VaultItemSshFingerprintUpdated_Action")!;

    public static string ActionLogService_VaultItemSshFingerprintUpdated_Message => GetResourceString("ActionLogService_VaultItemSshFingerprintUpdated_Message")!;

    public static string ActionLogService_VaultItemSshHostUpdated_Action => GetResourceString("ActionLogService_VaultItemSshHostUpdated_Action")!;

    public static string ActionLogService_VaultItemSshHostUpdated_Message => GetResourceString("ActionLogService_VaultItemSshHostUpdated_Message")!;

    public static string ActionLogService_VaultItemSupremoCredentialUpdated_Action => GetResourceString("ActionLogService_VaultItemSupremoCredentialUpdated_Action")!;

    public static string ActionLogService_VaultItemSupremoCredentialUpdated_Message => GetResourceString("ActionLogService_VaultItemSupremoCredentialUpdated_Message")!;

    public static string ActionLogService_VaultItemSupremoIdUpdated_Action => GetResourceString("ActionLogService_VaultItemSupremoIdUpdated_Action")!;

    public static string ActionLogService_VaultItemSupremoIdUpdated_Message => GetResourceString("ActionLogService_VaultItemSupremoIdUpdated_Message")!;

    public static string ActionLogService_VaultItemTeamViewerCredentialUpdated_Action => GetResourceString("ActionLogService_VaultItemTeamViewerCredentialUpdated_Action")!;

    public static string ActionLogService_VaultItemTeamViewerCredentialUpdated_Message => GetResourceString("ActionLogService_VaultItemTeamViewerCredentialUpdated_Message")!;

    public static string ActionLogService_VaultItemTeamViewerIdUpdated_Action => GetResourceString("ActionLogService_VaultItemTeamViewerIdUpdated_Action")!;

    public static string ActionLogService_VaultItemTeamViewerIdUpdated_Message => GetResourceString("ActionLogService_VaultItemTeamViewerIdUpdated_Message")!;

    public static string ActionLogService_VaultItemVncCredentialUpdated_Action => GetResourceString("ActionLogService_VaultItemVncCredentialUpdated_Action")!;

    public static string ActionLogService_VaultItemVncCredentialUpdated_Message => GetResourceString("ActionLogService_VaultItemVncCredentialUpdated_Message")!;

    public static string ActionLogService_VaultItemVncHostUpdated_Action => GetResourceString("ActionLogService_VaultItemVncHostUpdated_Action")!;

    public static string ActionLogService_VaultItemVncHostUpdated_Message => GetResourceString("ActionLogService_VaultItemVncHostUpdated_Message")!;

    public static string ActionLogService_VaultItemWebsiteCredentialUpdated_Action => GetResourceString("ActionLogService_VaultItemWebsiteCredentialUpdated_Action")!;

    public static string ActionLogService_VaultItemWebsiteCredentialUpdated_Message => GetResourceString("ActionLogService_VaultItemWebsiteCredentialUpdated_Message")!;

    public static string ActionLogService_VaultItemWebsiteUrlUpdated_Action => GetResourceString("ActionLogService_VaultItemWebsiteUrlUpdated_Action")!;

    public static string ActionLogService_VaultItemWebsiteUrlUpdated_Message => GetResourceString("ActionLogService_VaultItemWebsiteUrlUpdated_Message")!;

    public static string ActionLogService_VaultNameUpdated_Action => GetResourceString("ActionLogService_VaultNameUpdated_Action")!;

    public static string ActionLogService_VaultNameUpdated_Message => GetResourceString("ActionLogService_VaultNameUpdated_Message")!;

    public static string AdminUserConfiguration_AdditionalInfo_Message => GetResourceString("AdminUserConfiguration_AdditionalInfo_Message")!;

    public static string AdminUserConfiguration_Email_Label => GetResourceString("AdminUserConfiguration_Email_Label")!;

    public static string AdminUserConfiguration_Email_Placeholder => GetResourceString("AdminUserConfiguration_Email_Placeholder")!;

    public static string AdminUserConfiguration_NoConnection_Message => GetResourceString("AdminUserConfiguration_NoConnection_Message")!;

    public static string AdminUserConfiguration_NoConnection_Title => GetResourceString("AdminUserConfiguration_NoConnection_Title")!;

    public static string AdminUserConfiguration_Password_Label => GetResourceString("AdminUserConfiguration_Password_Label")!;

    public static string AdminUserConfiguration_Password_Placeholder => GetResourceString("AdminUserConfiguration_Password_Placeholder")!;

    public static string AdminUserConfiguration_SaveChanges_Error => GetResourceString("AdminUserConfiguration_SaveChanges_Error")!;

    public static string AdminUserConfiguration_SaveChanges_Error_Title => GetResourceString("AdminUserConfiguration_SaveChanges_Error_Title")!;

    public static string AdminUserConfiguration_SaveChanges_ValidationError => GetResourceString("AdminUserConfiguration_SaveChanges_ValidationError")!;

    public static string AdminUserConfiguration_SaveChanges_ValidationError_Title => GetResourceString("AdminUserConfiguration_SaveChanges_ValidationError_Title")!;

    public static string AdminUserConfiguration_UserExists_Message => GetResourceString("AdminUserConfiguration_UserExists_Message")!;

    public static string AdminUserConfiguration_UserExists_Title => GetResourceString("AdminUserConfiguration_UserExists_Title")!;

    public static string App_Error_Message => GetResourceString("App_Error_Message")!;

    public static string App_NoAccess_Title => GetResourceString("App_NoAccess_Title")!;

    public static string App_Reconnect_Attempting => GetResourceString("App_Reconnect_Attempting")!;

    public static string App_Reconnect_Failed => GetResourceString("App_Reconnect_Failed")!;

    public static string App_Reconnect_Rejected => GetResourceString("App_Reconnect_Rejected")!;

    public static string App_Reload => GetResourceString("App_Reload")!;

    public static string AuthPage_Email_Label => GetResourceString("AuthPage_Email_Label")!;

    public static string AuthPage_Email_Placeholder => GetResourceString("AuthPage_Email_Placeholder")!;

    public static string AuthPage_Email_PlaceholderSSO => GetResourceString("AuthPage_Email_PlaceholderSSO")!;

    public static string AuthPage_Login_Button => GetResourceString("AuthPage_Login_Button")!;

    public static string AuthPage_Login_ImageAlt => GetResourceString("AuthPage_Login_ImageAlt")!;

    public static string AuthPage_Login_Title => GetResourceString("AuthPage_Login_Title")!;

    public static string AuthPage_LoginFailed_Title => GetResourceString("AuthPage_LoginFailed_Title")!;

    public static string AuthPage_Password_Label => GetResourceString("AuthPage_Password_Label")!;

    public static string AuthPage_Password_Placeholder => GetResourceString("AuthPage_Password_Placeholder")!;

    public static string AuthPage_Password_PlaceholderSSO => GetResourceString("AuthPage_Password_PlaceholderSSO")!;

    public static string ChangeMyPassword_Load_SamePassword => GetResourceString("ChangeMyPassword_Load_SamePassword")!;

    public static string ChangeMyPassword_Load_UserNotFound => GetResourceString("ChangeMyPassword_Load_UserNotFound")!;

    public static string ChangeMyPassword_Load_WrongOldPassword => GetResourceString("ChangeMyPassword_Load_WrongOldPassword")!;

    public static string CreateEmployee_Load_EmailExists => GetResourceString("CreateEmployee_Load_EmailExists")!;

    public static string CreateEmployee_Load_LimitReached => GetResourceString("CreateEmployee_Load_LimitReached")!;

    public static string CreateFileEndpoint_Validate_FileEmpty => GetResourceString("CreateFileEndpoint_Validate_FileEmpty")!;

    public static string CreateFileEndpoint_Validate_FileTooLarge => GetResourceString("CreateFileEndpoint_Validate_FileTooLarge")!;

    public static string CreateFileEndpoint_Validate_FileTypeNotSupported => GetResourceString("CreateFileEndpoint_Validate_FileTypeNotSupported")!;

    public static string CreateFileEndpoint_Validate_MimeTypeNotSupported => GetResourceString("CreateFileEndpoint_Validate_MimeTypeNotSupported")!;

    public static string CreateFileEndpoint_Validate_NotAuthorized => GetResourceString("CreateFileEndpoint_Validate_NotAuthorized")!;

    public static string CreateNewDatabaseDialog_Cancel_Button => GetResourceString("CreateNewDatabaseDialog_Cancel_Button")!;

    public static string CreateNewDatabaseDialog_Create_Button => GetResourceString("CreateNewDatabaseDialog_Create_Button")!;

    public static string CreateNewDatabaseDialog_Description => GetResourceString("CreateNewDatabaseDialog_Description")!;

    public static string CreateNewDatabaseDialog_Name_Label => GetResourceString("CreateNewDatabaseDialog_Name_Label")!;

    public static string CreateNewDatabaseDialog_Name_Placeholder => GetResourceString("CreateNewDatabaseDialog_Name_Placeholder")!;

    public static string CreateNewDatabaseDialog_Title => GetResourceString("CreateNewDatabaseDialog_Title")!;

    public static string CreateVaultItemEndpoint_Load_AdditionalAppIdRequired => GetResourceString("CreateVaultItemEndpoint_Load_AdditionalAppIdRequired")!;

    public static string CreateVaultItemEndpoint_Load_NoAdditionalAppFound => GetResourceString("CreateVaultItemEndpoint_Load_NoAdditionalAppFound")!;

    public static string CreateVaultItemEndpoint_Load_NoVaultFolderFound => GetResourceString("CreateVaultItemEndpoint_Load_NoVaultFolderFound")!;

    public static string CreateVaultItemEndpoint_Load_NoVaultFound => GetResourceString("CreateVaultItemEndpoint_Load_NoVaultFound")!;

    public static string CreateVaultItemEndpoint_Load_VaultFolderNotInVault => GetResourceString("CreateVaultItemEndpoint_Load_VaultFolderNotInVault")!;

    public static string CreateVaultItemEndpoint_Post_VaultItemLimitReached => GetResourceString("CreateVaultItemEndpoint_Post_VaultItemLimitReached")!;

    public static string DatabaseConfiguration_ConnectionFailed_Tooltip => GetResourceString("DatabaseConfiguration_ConnectionFailed_Tooltip")!;

    public static string DatabaseConfiguration_ConnectionSuccess_Tooltip => GetResourceString("DatabaseConfiguration_ConnectionSuccess_Tooltip")!;

    public static string DatabaseConfiguration_CreateDatabase_Description => GetResourceString("DatabaseConfiguration_CreateDatabase_Description")!;

    public static string DatabaseConfiguration_CreateDatabase_Title => GetResourceString("DatabaseConfiguration_CreateDatabase_Title")!;

    public static string DatabaseConfiguration_Database_Label => GetResourceString("DatabaseConfiguration_Database_Label")!;

    public static string DatabaseConfiguration_Database_Placeholder => GetResourceString("DatabaseConfiguration_Database_Placeholder")!;

    public static string DatabaseConfiguration_EmptyDatabase_Description => GetResourceString("DatabaseConfiguration_EmptyDatabase_Description")!;

    public static string DatabaseConfiguration_EmptyDatabase_Title => GetResourceString("DatabaseConfiguration_EmptyDatabase_Title")!;

    public static string DatabaseConfiguration_ForeignDatabase_Description => GetResourceString("DatabaseConfiguration_ForeignDatabase_Description")!;

    public static string DatabaseConfiguration_ForeignDatabase_Title => GetResourceString("DatabaseConfiguration_ForeignDatabase_Title")!;

    public static string DatabaseConfiguration_Host_Label => GetResourceString("DatabaseConfiguration_Host_Label")!;

    public static string DatabaseConfiguration_Host_Placeholder => GetResourceString("DatabaseConfiguration_Host_Placeholder")!;

    public static string DatabaseConfiguration_Password_Label => GetResourceString("DatabaseConfiguration_Password_Label")!;

    public static string DatabaseConfiguration_Password_Placeholder => GetResourceString("DatabaseConfiguration_Password_Placeholder")!;

    public static string DatabaseConfiguration_SyviDorDatabase_Description => GetResourceString("DatabaseConfiguration_SyviDorDatabase_Description")!;

    public static string DatabaseConfiguration_SyviDorDatabase_Title => GetResourceString("DatabaseConfiguration_SyviDorDatabase_Title")!;

    public static string DatabaseConfiguration_Port_Label => GetResourceString("DatabaseConfiguration_Port_Label")!;

    public static string DatabaseConfiguration_Port_Placeholder => GetResourceString("DatabaseConfiguration_Port_Placeholder")!;

    public static string DatabaseConfiguration_SaveChanges_Error => GetResourceString("DatabaseConfiguration_SaveChanges_Error")!;

    public static string DatabaseConfiguration_SaveChanges_Error_Title => GetResourceString("DatabaseConfiguration_SaveChanges_Error_Title")!;

    public static string DatabaseConfiguration_TestConnection_Button => GetResourceString("DatabaseConfiguration_TestConnection_Button")!;

    public static string DatabaseConfiguration_Username_Label => GetResourceString("DatabaseConfiguration_Username_Label")!;

    public static string DatabaseConfiguration_Username_Placeholder => GetResourceString("DatabaseConfiguration_Username_Placeholder")!;

    public static string DatabasePage_Description => GetResourceString("DatabasePage_Description")!;

    public static string DatabasePage_RestartButton => GetResourceString("DatabasePage_RestartButton")!;

    public static string DatabasePage_RestartFailed_Message => GetResourceString("DatabasePage_RestartFailed_Message")!;

    public static string DatabasePage_RestartFailed_Title => GetResourceString("DatabasePage_RestartFailed_Title")!;

    public static string DatabasePage_SaveButton => GetResourceString("DatabasePage_SaveButton")!;

    public static string DatabasePage_SaveSuccess_Title => GetResourceString("DatabasePage_SaveSuccess_Title")!;

    public static string DatabasePage_Title => GetResourceString("DatabasePage_Title")!;

    public static string DeleteEmployee_Validate_CannotDeleteSelf => GetResourceString("DeleteEmployee_Validate_CannotDeleteSelf")!;

    public static string DuplicateVaultFolder_Post_CopyName => GetResourceString("DuplicateVaultFolder_Post_CopyName")!;

    public static string DuplicateVaultItemEndpoint_Post_CopyNameFormat => GetResourceString("DuplicateVaultItemEndpoint_Post_CopyNameFormat")!;

    public static string ExportService_ProcessExport_Failed => GetResourceString("ExportService_ProcessExport_Failed")!;

    public static string ExternalLogin_Error_ConfigNotFound => GetResourceString("ExternalLogin_Error_ConfigNotFound")!;

    public static string ExternalLogin_Error_Failed => GetResourceString("ExternalLogin_Error_Failed")!;

    public static string ExternalLogin_Error_NoEmail => GetResourceString("ExternalLogin_Error_NoEmail")!;

    public static string ExternalLogin_Error_NoLoginInfo => GetResourceString("ExternalLogin_Error_NoLoginInfo")!;

    public static string ExternalLogin_Error_NotAuthenticated => GetResourceString("ExternalLogin_Error_NotAuthenticated")!;

    public static string ExternalLoginPage_Failed_Title => GetResourceString("ExternalLoginPage_Failed_Title")!;

    public static string ExternalLoginPage_Processing_Message => GetResourceString("ExternalLoginPage_Processing_Message")!;

    public static string FinishExternalLoginEndpoint_Load_UserNotFound => GetResourceString("FinishExternalLoginEndpoint_Load_UserNotFound")!;

    public static string GetExternalCredentials_Password_Comment => GetResourceString("GetExternalCredentials_Password_Comment")!;

    public static string GetExternalCredentials_Username_Comment => GetResourceString("GetExternalCredentials_Username_Comment")!;

    public static string GetFileEndpoint_Validate_FileNotFound => GetResourceString("GetFileEndpoint_Validate_FileNotFound")!;

    public static string GetFileEndpoint_Validate_FileTypeNotSupported => GetResourceString("GetFileEndpoint_Validate_FileTypeNotSupported")!;

    public static string GetVaultItemCredentialsEndpoint_GetPassword_Comment => GetResourceString("GetVaultItemCredentialsEndpoint_GetPassword_Comment")!;

    public static string GetVaultItemCredentialsEndpoint_GetUsername_Comment => GetResourceString("GetVaultItemCredentialsEndpoint_GetUsername_Comment")!;

    public static string ImportService_ProcessImport_Failed => GetResourceString("ImportService_ProcessImport_Failed")!;

    public static string IndexPage_Admin_Description => GetResourceString("IndexPage_Admin_Description")!;

    public static string IndexPage_Admin_Title => GetResourceString("IndexPage_Admin_Title")!;

    public static string IndexPage_NoRights_Description => GetResourceString("IndexPage_NoRights_Description")!;

    public static string IndexPage_NoRights_Title => GetResourceString("IndexPage_NoRights_Title")!;

    public static string KeeperCredentialLoader_GetCredentials_SharedFolders => GetResourceString("KeeperCredentialLoader_GetCredentials_SharedFolders")!;

    public static string KeeperException_GetExceptionMessage_DefaultError => GetResourceString("KeeperException_GetExceptionMessage_DefaultError")!;

    public static string KeeperException_GetExceptionMessage_FormattedError => GetResourceString("KeeperException_GetExceptionMessage_FormattedError")!;

    public static string KeeperInitializationRequiredException_Detail => GetResourceString("KeeperInitializationRequiredException_Detail")!;

    public static string License_Expired_Message => GetResourceString("License_Expired_Message")!;

    public static string License_InvalidJsonResponse => GetResourceString("License_InvalidJsonResponse")!;

    public static string License_InvalidServerResponse => GetResourceString("License_InvalidServerResponse")!;

    public static string License_ServerError_Generic => GetResourceString("License_ServerError_Generic")!;

    public static string License_ServerError_WithDetails => GetResourceString("License_ServerError_WithDetails")!;

    public static string License_WindowsOnly => GetResourceString("License_WindowsOnly")!;

    public static string LicenseConfiguration_Activate_Button => GetResourceString("LicenseConfiguration_Activate_Button")!;

    public static string LicenseConfiguration_Activate_Header => GetResourceString("LicenseConfiguration_Activate_Header")!;

    public static string LicenseConfiguration_Activation_Error_Message => GetResourceString("LicenseConfiguration_Activation_Error_Message")!;

    public static string LicenseConfiguration_Activation_Error_Title => GetResourceString("LicenseConfiguration_Activation_Error_Title")!;

    public static string LicenseConfiguration_Activation_Success_Message => GetResourceString("LicenseConfiguration_Activation_Success_Message")!;

    public static string LicenseConfiguration_Activation_Success_Title => GetResourceString("LicenseConfiguration_Activation_Success_Title")!;

    public static string LicenseConfiguration_Contact_Message => GetResourceString("LicenseConfiguration_Contact_Message")!;

    public static string LicenseConfiguration_Deactivate_Button => GetResourceString("LicenseConfiguration_Deactivate_Button")!;

    public static string LicenseConfiguration_Deactivation_Confirm_Cancel => GetResourceString("LicenseConfiguration_Deactivation_Confirm_Cancel")!;

    public static string LicenseConfiguration_Deactivation_Confirm_Message => GetResourceString("LicenseConfiguration_Deactivation_Confirm_Message")!;

    public static string LicenseConfiguration_Deactivation_Confirm_Ok => GetResourceString("LicenseConfiguration_Deactivation_Confirm_Ok")!;

    public static string LicenseConfiguration_Deactivation_Confirm_Title => GetResourceString("LicenseConfiguration_Deactivation_Confirm_Title")!;

    public static string LicenseConfiguration_Deactivation_Error_Message => GetResourceString("LicenseConfiguration_Deactivation_Error_Message")!;

    public static string LicenseConfiguration_Deactivation_Error_Title => GetResourceString("LicenseConfiguration_Deactivation_Error_Title")!;

    public static string LicenseConfiguration_Demo_Message => GetResourceString("LicenseConfiguration_Demo_Message")!;

    public static string LicenseConfiguration_Demo_Title => GetResourceString("LicenseConfiguration_Demo_Title")!;

    public static string LicenseConfiguration_Details_Header => GetResourceString("LicenseConfiguration_Details_Header")!;

    public static string LicenseConfiguration_Details_License => GetResourceString("LicenseConfiguration_Details_License")!;

    public static string LicenseConfiguration_Details_LicensedTo => GetResourceString("LicenseConfiguration_Details_LicensedTo")!;

    public static string LicenseConfiguration_Details_Users => GetResourceString("LicenseConfiguration_Details_Users")!;

    public static string LicenseConfiguration_Details_Users_Unlimited => GetResourceString("LicenseConfiguration_Details_Users_Unlimited")!;

    public static string LicenseConfiguration_Details_ValidUntil => GetResourceString("LicenseConfiguration_Details_ValidUntil")!;

    public static string LicenseConfiguration_Details_ValidUntil_Unlimited => GetResourceString("LicenseConfiguration_Details_ValidUntil_Unlimited")!;

    public static string LicenseConfiguration_Licensed_Message => GetResourceString("LicenseConfiguration_Licensed_Message")!;

    public static string LicenseConfiguration_Licensed_Title => GetResourceString("LicenseConfiguration_Licensed_Title")!;

    public static string LicenseConfiguration_LicenseKey_Label => GetResourceString("LicenseConfiguration_LicenseKey_Label")!;

    public static string LicenseConfiguration_LicenseKey_Placeholder => GetResourceString("LicenseConfiguration_LicenseKey_Placeholder")!;

    public static string LicenseConfiguration_NoLicenseInfo => GetResourceString("LicenseConfiguration_NoLicenseInfo")!;

    public static string LicenseConfiguration_Unlicensed_Message => GetResourceString("LicenseConfiguration_Unlicensed_Message")!;

    public static string LicenseConfiguration_Unlicensed_Title => GetResourceString("LicenseConfiguration_Unlicensed_Title")!;

    public static string LicensePage_Title => GetResourceString("LicensePage_Title")!;

    public static string Login_InvalidCredentials => GetResourceString("Login_InvalidCredentials")!;

    public static string Login_UseSingleSignOn => GetResourceString("Login_UseSingleSignOn")!;

    public static string LogoutEndpoint_Load_CookiesOnly => GetResourceString("LogoutEndpoint_Load_CookiesOnly")!;

    public static string MainLayout_Administration => GetResourceString("MainLayout_Administration")!;

    public static string MainLayout_Auth => GetResourceString("MainLayout_Auth")!;

    public static string MainLayout_Database => GetResourceString("MainLayout_Database")!;

    public static string MainLayout_Home => GetResourceString("MainLayout_Home")!;

    public static string MainLayout_License => GetResourceString("MainLayout_License")!;

    public static string MainLayout_Webserver => GetResourceString("MainLayout_Webserver")!;

    public static string MasterKeyConfiguration_Generate_Button => GetResourceString("MasterKeyConfiguration_Generate_Button")!;

    public static string MasterKeyConfiguration_Key_Label => GetResourceString("MasterKeyConfiguration_Key_Label")!;

    public static string MasterKeyConfiguration_Key_Placeholder => GetResourceString("MasterKeyConfiguration_Key_Placeholder")!;

    public static string MasterKeyConfiguration_Print_Button => GetResourceString("MasterKeyConfiguration_Print_Button")!;

    public static string MasterKeyConfiguration_Validation_Message => GetResourceString("MasterKeyConfiguration_Validation_Message")!;

    public static string MasterKeyConfiguration_Validation_Title => GetResourceString("MasterKeyConfiguration_Validation_Title")!;

    public static string MasterKeyConfiguration_Warning_Message1 => GetResourceString("MasterKeyConfiguration_Warning_Message1")!;

    public static string MasterKeyConfiguration_Warning_Message2 => GetResourceString("MasterKeyConfiguration_Warning_Message2")!;

    public static string MasterKeyConfiguration_Warning_Message3 => GetResourceString("MasterKeyConfiguration_Warning_Message3")!;

    public static string MasterKeyConfiguration_Warning_Title => GetResourceString("MasterKeyConfiguration_Warning_Title")!;

    public static string Microsoft365Importer_ImportFailed => GetResourceString("Microsoft365Importer_ImportFailed")!;

    public static string Microsoft365Importer_ImportSuccess => GetResourceString("Microsoft365Importer_ImportSuccess")!;

    public static string OidcConfiguration_AdditionalSettings_Title => GetResourceString("OidcConfiguration_AdditionalSettings_Title")!;

    public static string OidcConfiguration_Authority_Label => GetResourceString("OidcConfiguration_Authority_Label")!;

    public static string OidcConfiguration_Authority_Placeholder => GetResourceString("OidcConfiguration_Authority_Placeholder")!;

    public static string OidcConfiguration_ClientId_Label => GetResourceString("OidcConfiguration_ClientId_Label")!;

    public static string OidcConfiguration_ClientId_Placeholder => GetResourceString("OidcConfiguration_ClientId_Placeholder")!;

    public static string OidcConfiguration_CreateNewUsers_Label => GetResourceString("OidcConfiguration_CreateNewUsers_Label")!;

    public static string OidcConfiguration_EnforceSingleSignOn_Label => GetResourceString("OidcConfiguration_EnforceSingleSignOn_Label")!;

    public static string OidcConfiguration_Scopes_Label => GetResourceString("OidcConfiguration_Scopes_Label")!;

    public static string OidcConfiguration_Scopes_Placeholder => GetResourceString("OidcConfiguration_Scopes_Placeholder")!;

    public static string OidcConfiguration_Title => GetResourceString("OidcConfiguration_Title")!;

    public static string OidcConfiguration_ValidateEndpoints_Label => GetResourceString("OidcConfiguration_ValidateEndpoints_Label")!;

    public static string OidcPage_Description => GetResourceString("OidcPage_Description")!;

    public static string OidcPage_SaveButton => GetResourceString("OidcPage_SaveButton")!;

    public static string OidcPage_SaveSuccess => GetResourceString("OidcPage_SaveSuccess")!;

    public static string OidcPage_Title => GetResourceString("OidcPage_Title")!;

    public static string OpenSourceSoftwareDialog_Description => GetResourceString("OpenSourceSoftwareDialog_Description")!;

    public static string OpenSourceSoftwareDialog_Gratitude => GetResourceString("OpenSourceSoftwareDialog_Gratitude")!;

    public static string OpenSourceSoftwareDialog_Title => GetResourceString("OpenSourceSoftwareDialog_Title")!;

    public static string PleasantPassword_Error_AccessTokenNotFound => GetResourceString("PleasantPassword_Error_AccessTokenNotFound")!;

    public static string PleasantPassword_Error_CredentialIdNotFound => GetResourceString("PleasantPassword_Error_CredentialIdNotFound")!;

    public static string PleasantPassword_Error_CredentialNameNotFound => GetResourceString("PleasantPassword_Error_CredentialNameNotFound")!;

    public static string PleasantPassword_Error_ExpiresInNotFound => GetResourceString("PleasantPassword_Error_ExpiresInNotFound")!;

    public static string PleasantPassword_Error_FolderIdNotFound => GetResourceString("PleasantPassword_Error_FolderIdNotFound")!;

    public static string PleasantPassword_Error_FolderNameNotFound => GetResourceString("PleasantPassword_Error_FolderNameNotFound")!;

    public static string PleasantPassword_Error_InvalidJsonResponse => GetResourceString("PleasantPassword_Error_InvalidJsonResponse")!;

    public static string PleasantPassword_Error_RefreshTokenNotFound => GetResourceString("PleasantPassword_Error_RefreshTokenNotFound")!;

    public static string PleasantPassword_Error_ShouldNeverReach => GetResourceString("PleasantPassword_Error_ShouldNeverReach")!;

    public static string PleasantPassword_LoginFailed => GetResourceString("PleasantPassword_LoginFailed")!;

    public static string PleasantPassword_LoginFailed_InvalidRedirect => GetResourceString("PleasantPassword_LoginFailed_InvalidRedirect")!;

    public static string PleasantPassword_LoginFailed_NoCredentials => GetResourceString("PleasantPassword_LoginFailed_NoCredentials")!;

    public static string PleasantPasswordCredentialLoader_GetUrl_NoUrl => GetResourceString("PleasantPasswordCredentialLoader_GetUrl_NoUrl")!;

    public static string PleasantPasswordServerEntryExpired_Message => GetResourceString("PleasantPasswordServerEntryExpired_Message")!;

    public static string PleasantPasswordServerEntryMissing_Message => GetResourceString("PleasantPasswordServerEntryMissing_Message")!;

    public static string PleasantPasswordServerErrorResponse_NoErrorMessage => GetResourceString("PleasantPasswordServerErrorResponse_NoErrorMessage")!;

    public static string PleasantPasswordServerErrorResponse_WithErrorMessage => GetResourceString("PleasantPasswordServerErrorResponse_WithErrorMessage")!;

    public static string PleasantPasswordServerImporter_AuthenticationRequired => GetResourceString("PleasantPasswordServerImporter_AuthenticationRequired")!;

    public static string PleasantPasswordServerImporter_DefaultConnection_Name => GetResourceString("PleasantPasswordServerImporter_DefaultConnection_Name")!;

    public static string PleasantPasswordServerImporter_DefaultFolder_Name => GetResourceString("PleasantPasswordServerImporter_DefaultFolder_Name")!;

    public static string PleasantPasswordServerImporter_DefaultRdpConnection_Name => GetResourceString("PleasantPasswordServerImporter_DefaultRdpConnection_Name")!;

    public static string PleasantPasswordServerImporter_DefaultSshConnection_Name => GetResourceString("PleasantPasswordServerImporter_DefaultSshConnection_Name")!;

    public static string PleasantPasswordServerImporter_DefaultWebsite_Name => GetResourceString("PleasantPasswordServerImporter_DefaultWebsite_Name")!;

    public static string PleasantPasswordServerImporter_ImportFailed => GetResourceString("PleasantPasswordServerImporter_ImportFailed")!;

    public static string PleasantPasswordServerImporter_ImportSuccess => GetResourceString("PleasantPasswordServerImporter_ImportSuccess")!;

    public static string PleasantPasswordServerImporter_MissingCredentialSource => GetResourceString("PleasantPasswordServerImporter_MissingCredentialSource")!;

    public static string PleasantPasswordServerImporter_MissingEmployee => GetResourceString("PleasantPasswordServerImporter_MissingEmployee")!;

    public static string PleasantPasswordServerLogin_Validate_InvalidCredentialSource => GetResourceString("PleasantPasswordServerLogin_Validate_InvalidCredentialSource")!;

    public static string PleasantPasswordServerLogin_Validate_NoUrl => GetResourceString("PleasantPasswordServerLogin_Validate_NoUrl")!;

    public static string PleasantPasswordServerLoginRequired_Message => GetResourceString("PleasantPasswordServerLoginRequired_Message")!;

    public static string RefreshEndpoint_Load_InvalidToken => GetResourceString("RefreshEndpoint_Load_InvalidToken")!;

    public static string RefreshEndpoint_Load_TokenExpired => GetResourceString("RefreshEndpoint_Load_TokenExpired")!;

    public static string RefreshEndpoint_Load_UserNotFound => GetResourceString("RefreshEndpoint_Load_UserNotFound")!;

    public static string RefreshEndpoint_Load_UserNotFoundInDb => GetResourceString("RefreshEndpoint_Load_UserNotFoundInDb")!;

    public static string RiverbirdImporter_ImportSuccess => GetResourceString("RiverbirdImporter_ImportSuccess")!;

    public static string RiverbirdImporter_MissingRequiredFields => GetResourceString("RiverbirdImporter_MissingRequiredFields")!;

    public static string Setup_Error_DatabaseInvalidFormat => GetResourceString("Setup_Error_DatabaseInvalidFormat")!;

    public static string Setup_Error_DatabaseRequired => GetResourceString("Setup_Error_DatabaseRequired")!;

    public static string Setup_Error_HostRequired => GetResourceString("Setup_Error_HostRequired")!;

    public static string Setup_Error_InvalidJsonResponse => GetResourceString("Setup_Error_InvalidJsonResponse")!;

    public static string Setup_Error_PasswordRequired => GetResourceString("Setup_Error_PasswordRequired")!;

    public static string Setup_Error_UsernameRequired => GetResourceString("Setup_Error_UsernameRequired")!;

    public static string SetupPage_Admin_Description => GetResourceString("SetupPage_Admin_Description")!;

    public static string SetupPage_Admin_ImageAlt => GetResourceString("SetupPage_Admin_ImageAlt")!;

    public static string SetupPage_Admin_Label => GetResourceString("SetupPage_Admin_Label")!;

    public static string SetupPage_Admin_Summary => GetResourceString("SetupPage_Admin_Summary")!;

    public static string SetupPage_Admin_Title => GetResourceString("SetupPage_Admin_Title")!;

    public static string SetupPage_Button_Done => GetResourceString("SetupPage_Button_Done")!;

    public static string SetupPage_Button_Next => GetResourceString("SetupPage_Button_Next")!;

    public static string SetupPage_Button_Previous => GetResourceString("SetupPage_Button_Previous")!;

    public static string SetupPage_Database_Description => GetResourceString("SetupPage_Database_Description")!;

    public static string SetupPage_Database_ImageAlt => GetResourceString("SetupPage_Database_ImageAlt")!;

    public static string SetupPage_Database_Label => GetResourceString("SetupPage_Database_Label")!;

    public static string SetupPage_Database_Summary => GetResourceString("SetupPage_Database_Summary")!;

    public static string SetupPage_Database_Title => GetResourceString("SetupPage_Database_Title")!;

    public static string SetupPage_Finish_Description => GetResourceString("SetupPage_Finish_Description")!;

    public static string SetupPage_Finish_ImageAlt => GetResourceString("SetupPage_Finish_ImageAlt")!;

    public static string SetupPage_Finish_Label => GetResourceString("SetupPage_Finish_Label")!;

    public static string SetupPage_Finish_Message => GetResourceString("SetupPage_Finish_Message")!;

    public static string SetupPage_Finish_Summary => GetResourceString("SetupPage_Finish_Summary")!;

    public static string SetupPage_Finish_Title => GetResourceString("SetupPage_Finish_Title")!;

    public static string SetupPage_License_ImageAlt => GetResourceString("SetupPage_License_ImageAlt")!;

    public static string SetupPage_License_Label => GetResourceString("SetupPage_License_Label")!;

    public static string SetupPage_License_Summary => GetResourceString("SetupPage_License_Summary")!;

    public static string SetupPage_License_Title => GetResourceString("SetupPage_License_Title")!;

    public static string SetupPage_MasterKey_Description => GetResourceString("SetupPage_MasterKey_Description")!;

    public static string SetupPage_MasterKey_ImageAlt => GetResourceString("SetupPage_MasterKey_ImageAlt")!;

    public static string SetupPage_MasterKey_Label => GetResourceString("SetupPage_MasterKey_Label")!;

    public static string SetupPage_MasterKey_Summary => GetResourceString("SetupPage_MasterKey_Summary")!;

    public static string SetupPage_MasterKey_Title => GetResourceString("SetupPage_MasterKey_Title")!;

    public static string SetupPage_RestartFailed_Message => GetResourceString("SetupPage_RestartFailed_Message")!;

    public static string SetupPage_RestartFailed_Title => GetResourceString("SetupPage_RestartFailed_Title")!;

    public static string SetupPage_Webserver_Description => GetResourceString("SetupPage_Webserver_Description")!;

    public static string SetupPage_Webserver_ImageAlt => GetResourceString("SetupPage_Webserver_ImageAlt")!;

    public static string SetupPage_Webserver_Label => GetResourceString("SetupPage_Webserver_Label")!;

    public static string SetupPage_Webserver_Summary => GetResourceString("SetupPage_Webserver_Summary")!;

    public static string SetupPage_Webserver_Title => GetResourceString("SetupPage_Webserver_Title")!;

    public static string SetupPage_Welcome_Description => GetResourceString("SetupPage_Welcome_Description")!;

    public static string SetupPage_Welcome_Features_Database => GetResourceString("SetupPage_Welcome_Features_Database")!;

    public static string SetupPage_Welcome_Features_Intro => GetResourceString("SetupPage_Welcome_Features_Intro")!;

    public static string SetupPage_Welcome_Features_License => GetResourceString("SetupPage_Welcome_Features_License")!;

    public static string SetupPage_Welcome_Features_MasterKey => GetResourceString("SetupPage_Welcome_Features_MasterKey")!;

    public static string SetupPage_Welcome_Features_Webserver => GetResourceString("SetupPage_Welcome_Features_Webserver")!;

    public static string SetupPage_Welcome_ImageAlt => GetResourceString("SetupPage_Welcome_ImageAlt")!;

    public static string SetupPage_Welcome_Label => GetResourceString("SetupPage_Welcome_Label")!;

    public static string SetupPage_Welcome_Message => GetResourceString("SetupPage_Welcome_Message")!;

    public static string SetupPage_Welcome_NextStep => GetResourceString("SetupPage_Welcome_NextStep")!;

    public static string SetupPage_Welcome_Summary => GetResourceString("SetupPage_Welcome_Summary")!;

    public static string SetupPage_Welcome_Title => GetResourceString("SetupPage_Welcome_Title")!;

    public static string SimpleLayout_About => GetResourceString("SimpleLayout_About")!;

    public static string SimpleLayout_Beta => GetResourceString("SimpleLayout_Beta")!;

    public static string SimpleLayout_English => GetResourceString("SimpleLayout_English")!;

    public static string SimpleLayout_German => GetResourceString("SimpleLayout_German")!;

    public static string SimpleLayout_Help => GetResourceString("SimpleLayout_Help")!;

    public static string SimpleLayout_HelpAndDocumentation => GetResourceString("SimpleLayout_HelpAndDocumentation")!;

    public static string SimpleLayout_Language => GetResourceString("SimpleLayout_Language")!;

    public static string SimpleLayout_Logout => GetResourceString("SimpleLayout_Logout")!;

    public static string SimpleLayout_ReleaseNotes => GetResourceString("SimpleLayout_ReleaseNotes")!;

    public static string SimpleLayout_ReportBug => GetResourceString("SimpleLayout_ReportBug")!;

    public static string SimpleLayout_RequestFeature => GetResourceString("SimpleLayout_RequestFeature")!;

    public static string SimpleLayout_Roadmap => GetResourceString("SimpleLayout_Roadmap")!;

    public static string SimpleLayout_Version => GetResourceString("SimpleLayout_Version")!;

    public static string TanssExporter_BuildComment_Connection_Label => GetResourceString("TanssExporter_BuildComment_Connection_Label")!;

    public static string TanssExporter_BuildComment_Folder_Label => GetResourceString("TanssExporter_BuildComment_Folder_Label")!;

    public static string TanssExporter_BuildComment_Vault_Label => GetResourceString("TanssExporter_BuildComment_Vault_Label")!;

    public static string TanssExporter_ProcessExport_ExportErrors => GetResourceString("TanssExporter_ProcessExport_ExportErrors")!;

    public static string TanssExporter_ProcessExport_ExportNothing => GetResourceString("TanssExporter_ProcessExport_ExportNothing")!;

    public static string TanssExporter_ProcessExport_ExportSuccess => GetResourceString("TanssExporter_ProcessExport_ExportSuccess")!;

    public static string TanssExporter_ProcessExport_ExportSuccessAndErrors => GetResourceString("TanssExporter_ProcessExport_ExportSuccessAndErrors")!;

    public static string TanssExporter_ProcessExport_MissingRequiredFields => GetResourceString("TanssExporter_ProcessExport_MissingRequiredFields")!;

    public static string UpdateEmployee_Load_EmailExists => GetResourceString("UpdateEmployee_Load_EmailExists")!;

    public static string UserAgentVersionMiddleware_IncompatibleVersion => GetResourceString("UserAgentVersionMiddleware_IncompatibleVersion")!;

    public static string WebserverConfiguration_CertificatePassword_Label => GetResourceString("WebserverConfiguration_CertificatePassword_Label")!;

    public static string WebserverConfiguration_CertificatePassword_Placeholder => GetResourceString("WebserverConfiguration_CertificatePassword_Placeholder")!;

    public static string WebserverConfiguration_CertificatePath_Label => GetResourceString("WebserverConfiguration_CertificatePath_Label")!;

    public static string WebserverConfiguration_CertificatePath_Placeholder => GetResourceString("WebserverConfiguration_CertificatePath_Placeholder")!;

    public static string WebserverConfiguration_CertificateWarning_Message => GetResourceString("WebserverConfiguration_CertificateWarning_Message")!;

    public static string WebserverConfiguration_CertificateWarning_Title => GetResourceString("WebserverConfiguration_CertificateWarning_Title")!;

    public static string WebserverConfiguration_CompareServers_Button => GetResourceString("WebserverConfiguration_CompareServers_Button")!;

    public static string WebserverConfiguration_HttpSys_Header => GetResourceString("WebserverConfiguration_HttpSys_Header")!;

    public static string WebserverConfiguration_HttpSys_NotAvailable_Tooltip => GetResourceString("WebserverConfiguration_HttpSys_NotAvailable_Tooltip")!;

    public static string WebserverConfiguration_HttpSys_Radio => GetResourceString("WebserverConfiguration_HttpSys_Radio")!;

    public static string WebserverConfiguration_HttpSysCertificate_Message1 => GetResourceString("WebserverConfiguration_HttpSysCertificate_Message1")!;

    public static string WebserverConfiguration_HttpSysCertificate_Message2 => GetResourceString("WebserverConfiguration_HttpSysCertificate_Message2")!;

    public static string WebserverConfiguration_HttpSysCertificate_Steps => GetResourceString("WebserverConfiguration_HttpSysCertificate_Steps")!;

    public static string WebserverConfiguration_HttpSysCertificate_Title => GetResourceString("WebserverConfiguration_HttpSysCertificate_Title")!;

    public static string WebserverConfiguration_HttpSysPath_Label => GetResourceString("WebserverConfiguration_HttpSysPath_Label")!;

    public static string WebserverConfiguration_HttpSysPath_Placeholder => GetResourceString("WebserverConfiguration_HttpSysPath_Placeholder")!;

    public static string WebserverConfiguration_Kestrel_Header => GetResourceString("WebserverConfiguration_Kestrel_Header")!;

    public static string WebserverConfiguration_Kestrel_Radio => GetResourceString("WebserverConfiguration_Kestrel_Radio")!;

    public static string WebserverConfiguration_Port_Label => GetResourceString("WebserverConfiguration_Port_Label")!;

    public static string WebserverConfiguration_Port_Placeholder => GetResourceString("WebserverConfiguration_Port_Placeholder")!;

    public static string WebserverConfiguration_PublicUrl_Label => GetResourceString("WebserverConfiguration_PublicUrl_Label")!;

    public static string WebserverConfiguration_PublicUrl_Placeholder => GetResourceString("WebserverConfiguration_PublicUrl_Placeholder")!;

    public static string WebserverConfiguration_SaveChanges_NoCertificate_Message => GetResourceString("WebserverConfiguration_SaveChanges_NoCertificate_Message")!;

    public static string WebserverConfiguration_SaveChanges_NoCertificate_Title => GetResourceString("WebserverConfiguration_SaveChanges_NoCertificate_Title")!;

    public static string WebserverConfiguration_Server_Label => GetResourceString("WebserverConfiguration_Server_Label")!;

    public static string WebserverConfiguration_UseHttps_Label => GetResourceString("WebserverConfiguration_UseHttps_Label")!;

    public static string WebserverInfoDialog_HttpSys_Advantages_DirectInternet => GetResourceString("WebserverInfoDialog_HttpSys_Advantages_DirectInternet")!;

    public static string WebserverInfoDialog_HttpSys_Advantages_Header => GetResourceString("WebserverInfoDialog_HttpSys_Advantages_Header")!;

    public static string WebserverInfoDialog_HttpSys_Advantages_Performance => GetResourceString("WebserverInfoDialog_HttpSys_Advantages_Performance")!;

    public static string WebserverInfoDialog_HttpSys_Advantages_PortSharing => GetResourceString("WebserverInfoDialog_HttpSys_Advantages_PortSharing")!;

    public static string WebserverInfoDialog_HttpSys_Description => GetResourceString("WebserverInfoDialog_HttpSys_Description")!;

    public static string WebserverInfoDialog_HttpSys_Disadvantages_Header => GetResourceString("WebserverInfoDialog_HttpSys_Disadvantages_Header")!;

    public static string WebserverInfoDialog_HttpSys_Disadvantages_Https => GetResourceString("WebserverInfoDialog_HttpSys_Disadvantages_Https")!;

    public static string WebserverInfoDialog_HttpSys_Disadvantages_WindowsOnly => GetResourceString("WebserverInfoDialog_HttpSys_Disadvantages_WindowsOnly")!;

    public static string WebserverInfoDialog_HttpSys_Header => GetResourceString("WebserverInfoDialog_HttpSys_Header")!;

    public static string WebserverInfoDialog_Introduction => GetResourceString("WebserverInfoDialog_Introduction")!;

    public static string WebserverInfoDialog_Kestrel_Advantages_CrossPlatform => GetResourceString("WebserverInfoDialog_Kestrel_Advantages_CrossPlatform")!;

    public static string WebserverInfoDialog_Kestrel_Advantages_DirectInternet => GetResourceString("WebserverInfoDialog_Kestrel_Advantages_DirectInternet")!;

    public static string WebserverInfoDialog_Kestrel_Advantages_Header => GetResourceString("WebserverInfoDialog_Kestrel_Advantages_Header")!;

    public static string WebserverInfoDialog_Kestrel_Advantages_Https => GetResourceString("WebserverInfoDialog_Kestrel_Advantages_Https")!;

    public static string WebserverInfoDialog_Kestrel_Advantages_Performance => GetResourceString("WebserverInfoDialog_Kestrel_Advantages_Performance")!;

    public static string WebserverInfoDialog_Kestrel_Description => GetResourceString("WebserverInfoDialog_Kestrel_Description")!;

    public static string WebserverInfoDialog_Kestrel_Disadvantages_Header => GetResourceString("WebserverInfoDialog_Kestrel_Disadvantages_Header")!;

    public static string WebserverInfoDialog_Kestrel_Disadvantages_Port => GetResourceString("WebserverInfoDialog_Kestrel_Disadvantages_Port")!;

    public static string WebserverInfoDialog_Kestrel_Header => GetResourceString("WebserverInfoDialog_Kestrel_Header")!;

    public static string WebserverInfoDialog_Title => GetResourceString("WebserverInfoDialog_Title")!;

    public static string WebServerPage_Description => GetResourceString("WebServerPage_Description")!;

    public static string WebServerPage_RestartButton => GetResourceString("WebServerPage_RestartButton")!;

    public static string WebServerPage_RestartFailed_Message => GetResourceString("WebServerPage_RestartFailed_Message")!;

    public static string WebServerPage_RestartFailed_Title => GetResourceString("WebServerPage_RestartFailed_Title")!;

    public static string WebServerPage_SaveButton => GetResourceString("WebServerPage_SaveButton")!;

    public static string WebServerPage_SaveSuccess_Title => GetResourceString("WebServerPage_SaveSuccess_Title")!;

    public static string WebServerPage_Title => GetResourceString("WebServerPage_Title")!;
}
