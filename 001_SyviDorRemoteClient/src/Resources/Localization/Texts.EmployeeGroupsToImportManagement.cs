namespace SyviDor.Remote.Client.Resources.Localization
{
    internal static partial class Texts
    {

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Groups ähnelt.
        /// </summary>
        public static string EmployeeGroupsManagementView_Title
        {
            get
            {
                return GetResourceString("EmployeeGroupsManagementView_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Users&quot; ähnelt.
        /// </summary>
        public static string EmployeeGroupsManagementView_Users
        {
            get
            {
                return GetResourceString("EmployeeGroupsManagementView_Users", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Users&quot; in this group&quot; ähnelt.
        /// </summary>
        public static string EmployeeGroupsManagementView_Users_Description
        {
            get
            {
                return GetResourceString("EmployeeGroupsManagementView_Users_Description", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Always allow password login ähnelt.
        /// </summary>
        public static string EmployeeManagementView_AlwaysAllowPasswordLogin
        {
            get
            {
                return GetResourceString("EmployeeManagementView_AlwaysAllowPasswordLogin", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Users without a password can always log in with the username and empty password, even if the server requires a password. ähnelt.
        /// </summary>
        public static string EmployeeManagementView_AlwaysAllowPasswordLogin_Tooltip
        {
            get
            {
                return GetResourceString("EmployeeManagementView_AlwaysAllowPasswordLogin_Tooltip", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Change password ähnelt.
        /// </summary>
        public static string EmployeeManagementView_ChangePassword
        {
            get
            {
                return GetResourceString("EmployeeManagementView_ChangePassword", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Data ähnelt.
        /// </summary>
        public static string EmployeeManagementView_Data
        {
            get
            {
                return GetResourceString("EmployeeManagementView_Data", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No ähnelt.
        /// </summary>
        public static string EmployeeManagementView_Delete_CancelButton
        {
            get
            {
                return GetResourceString("EmployeeManagementView_Delete_CancelButton", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Do you really want to delete the user &apos;{0}&apos;? ähnelt.
        /// </summary>
        public static string EmployeeManagementView_Delete_Message
        {
            get
            {
                return GetResourceString("EmployeeManagementView_Delete_Message", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Yes ähnelt.
        /// </summary>
        public static string EmployeeManagementView_Delete_OkButton
        {
            get
            {
                return GetResourceString("EmployeeManagementView_Delete_OkButton", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delete ähnelt.
        /// </summary>
        public static string EmployeeManagementView_Delete_Title
        {
            get
            {
                return GetResourceString("EmployeeManagementView_Delete_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delete user ähnelt.
        /// </summary>
        public static string EmployeeManagementView_DeleteUser
        {
            get
            {
                return GetResourceString("EmployeeManagementView_DeleteUser", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-mail ähnelt.
        /// </summary>
        public static string EmployeeManagementView_Email
        {
            get
            {
                return GetResourceString("EmployeeManagementView_Email", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die First name ähnelt.
        /// </summary>
        public static string EmployeeManagementView_FirstName
        {
            get
            {
                return GetResourceString("EmployeeManagementView_FirstName", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Last name ähnelt.
        /// </summary>
        public static string EmployeeManagementView_LastName
        {
            get
            {
                return GetResourceString("EmployeeManagementView_LastName", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Panel ähnelt.
        /// </summary>
        public static string EmployeeManagementView_LayoutPanel
        {
            get
            {
                return GetResourceString("EmployeeManagementView_LayoutPanel", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Username ähnelt.
        /// </summary>
        public static string EmployeeManagementView_Login
        {
            get
            {
                return GetResourceString("EmployeeManagementView_Login", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die New ähnelt.
        /// </summary>
        public static string EmployeeManagementView_NewUser
        {
            get
            {
                return GetResourceString("EmployeeManagementView_NewUser", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cancel ähnelt.
        /// </summary>
        public static string EmployeeManagementView_PendingChanges_CancelButton
        {
            get
            {
                return GetResourceString("EmployeeManagementView_PendingChanges_CancelButton", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Discard changes and switch ähnelt.
        /// </summary>
        public static string EmployeeManagementView_PendingChanges_DiscardButton
        {
            get
            {
                return GetResourceString("EmployeeManagementView_PendingChanges_DiscardButton", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The changes to the user {0} have not been saved and will be lost if you continue. Do you still want to continue and discard changes? ähnelt.
        /// </summary>
        public static string EmployeeManagementView_PendingChanges_Message
        {
            get
            {
                return GetResourceString("EmployeeManagementView_PendingChanges_Message", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save before close? ähnelt.
        /// </summary>
        public static string EmployeeManagementView_PendingChanges_Title
        {
            get
            {
                return GetResourceString("EmployeeManagementView_PendingChanges_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Permissions ähnelt.
        /// </summary>
        public static string EmployeeManagementView_Permissions
        {
            get
            {
                return GetResourceString("EmployeeManagementView_Permissions", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Refresh ähnelt.
        /// </summary>
        public static string EmployeeManagementView_Refresh
        {
            get
            {
                return GetResourceString("EmployeeManagementView_Refresh", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Revert ähnelt.
        /// </summary>
        public static string EmployeeManagementView_RevertChanges
        {
            get
            {
                return GetResourceString("EmployeeManagementView_RevertChanges", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die General ähnelt.
        /// </summary>
        public static string EmployeeManagementView_RibbonPageGroup_General
        {
            get
            {
                return GetResourceString("EmployeeManagementView_RibbonPageGroup_General", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Selected user ähnelt.
        /// </summary>
        public static string EmployeeManagementView_RibbonPageGroup_SelectedUser
        {
            get
            {
                return GetResourceString("EmployeeManagementView_RibbonPageGroup_SelectedUser", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Action logs ähnelt.
        /// </summary>
        public static string EmployeeManagementView_Right_ActionLogs
        {
            get
            {
                return GetResourceString("EmployeeManagementView_Right_ActionLogs", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Additional apps ähnelt.
        /// </summary>
        public static string EmployeeManagementView_Right_AdditionalApps
        {
            get
            {
                return GetResourceString("EmployeeManagementView_Right_AdditionalApps", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatic imports ähnelt.
        /// </summary>
        public static string EmployeeManagementView_Right_AutomaticImports
        {
            get
            {
                return GetResourceString("EmployeeManagementView_Right_AutomaticImports", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Credential sources ähnelt.
        /// </summary>
        public static string EmployeeManagementView_Right_CredentialSources
        {
            get
            {
                return GetResourceString("EmployeeManagementView_Right_CredentialSources", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exports ähnelt.
        /// </summary>
        public static string EmployeeManagementView_Right_Exports
        {
            get
            {
                return GetResourceString("EmployeeManagementView_Right_Exports", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Group management ähnelt.
        /// </summary>
        public static string EmployeeManagementView_Right_GroupManagement
        {
            get
            {
                return GetResourceString("EmployeeManagementView_Right_GroupManagement", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Plaintext passwords ähnelt.
        /// </summary>
        public static string EmployeeManagementView_Right_PlaintextPasswords
        {
            get
            {
                return GetResourceString("EmployeeManagementView_Right_PlaintextPasswords", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Can view access credentials in plaintext by default. ähnelt.
        /// </summary>
        public static string EmployeeManagementView_Right_PlaintextPasswords_Tooltip
        {
            get
            {
                return GetResourceString("EmployeeManagementView_Right_PlaintextPasswords_Tooltip", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Server administration ähnelt.
        /// </summary>
        public static string EmployeeManagementView_Right_ServerAdmin
        {
            get
            {
                return GetResourceString("EmployeeManagementView_Right_ServerAdmin", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die User management ähnelt.
        /// </summary>
        public static string EmployeeManagementView_Right_UserManagement
        {
            get
            {
                return GetResourceString("EmployeeManagementView_Right_UserManagement", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save ähnelt.
        /// </summary>
        public static string EmployeeManagementView_Save
        {
            get
            {
                return GetResourceString("EmployeeManagementView_Save", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save all ähnelt.
        /// </summary>
        public static string EmployeeManagementView_SaveAllUsers
        {
            get
            {
                return GetResourceString("EmployeeManagementView_SaveAllUsers", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Users ähnelt.
        /// </summary>
        public static string EmployeeManagementView_Title
        {
            get
            {
                return GetResourceString("EmployeeManagementView_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die •	ähnelt.
        /// </summary>
        public static string EmployeeManagementView_UnsavedChangesDot
        {
            get
            {
                return GetResourceString("EmployeeManagementView_UnsavedChangesDot", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die API Token ähnelt.
        /// </summary>
        public static string ExportManagementView_ApiToken
        {
            get
            {
                return GetResourceString("ExportManagementView_ApiToken", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die This token must be added to the remote support area in TANSS to be valid. ähnelt.
        /// </summary>
        public static string ExportManagementView_ApiToken_ToolTip
        {
            get
            {
                return GetResourceString("ExportManagementView_ApiToken_ToolTip", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Data ähnelt.
        /// </summary>
        public static string ExportManagementView_Data
        {
            get
            {
                return GetResourceString("ExportManagementView_Data", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delete ähnelt.
        /// </summary>
        public static string ExportManagementView_Delete
        {
            get
            {
                return GetResourceString("ExportManagementView_Delete", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No ähnelt.
        /// </summary>
        public static string ExportManagementView_Delete_CancelButton
        {
            get
            {
                return GetResourceString("ExportManagementView_Delete_CancelButton", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Do you really want to delete the export &apos;{0}&apos;? ähnelt.
        /// </summary>
        public static string ExportManagementView_Delete_Message
        {
            get
            {
                return GetResourceString("ExportManagementView_Delete_Message", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Yes ähnelt.
        /// </summary>
        public static string ExportManagementView_Delete_OkButton
        {
            get
            {
                return GetResourceString("ExportManagementView_Delete_OkButton", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delete ähnelt.
        /// </summary>
        public static string ExportManagementView_Delete_Title
        {
            get
            {
                return GetResourceString("ExportManagementView_Delete_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Add assignment ähnelt.
        /// </summary>
        public static string ExportManagementView_EmployeeAssignments_Add_Button
        {
            get
            {
                return GetResourceString("ExportManagementView_EmployeeAssignments_Add_Button", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Only TeamViewer sessions that are started by the employee will be exported. ähnelt.
        /// </summary>
        public static string ExportManagementView_EmployeeAssignments_Description
        {
            get
            {
                return GetResourceString("ExportManagementView_EmployeeAssignments_Description", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TeamViewer employee ähnelt.
        /// </summary>
        public static string ExportManagementView_EmployeeAssignments_Employee_Header
        {
            get
            {
                return GetResourceString("ExportManagementView_EmployeeAssignments_Employee_Header", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Add an employee to start the export. ähnelt.
        /// </summary>
        public static string ExportManagementView_EmployeeAssignments_NoAssignments
        {
            get
            {
                return GetResourceString("ExportManagementView_EmployeeAssignments_NoAssignments", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Remove assignment ähnelt.
        /// </summary>
        public static string ExportManagementView_EmployeeAssignments_Remove_Button
        {
            get
            {
                return GetResourceString("ExportManagementView_EmployeeAssignments_Remove_Button", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TANSS employee ähnelt.
        /// </summary>
        public static string ExportManagementView_EmployeeAssignments_TanssEmployeeId_Header
        {
            get
            {
                return GetResourceString("ExportManagementView_EmployeeAssignments_TanssEmployeeId_Header", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TeamViewer Account Assignments ähnelt.
        /// </summary>
        public static string ExportManagementView_EmployeeAssignments_Title
        {
            get
            {
                return GetResourceString("ExportManagementView_EmployeeAssignments_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Execute now ähnelt.
        /// </summary>
        public static string ExportManagementView_ExecuteNow
        {
            get
            {
                return GetResourceString("ExportManagementView_ExecuteNow", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Failure ähnelt.
        /// </summary>
        public static string ExportManagementView_LastExport_Error
        {
            get
            {
                return GetResourceString("ExportManagementView_LastExport_Error", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Result ähnelt.
        /// </summary>
        public static string ExportManagementView_LastExport_Result
        {
            get
            {
                return GetResourceString("ExportManagementView_LastExport_Result", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Success ähnelt.
        /// </summary>
        public static string ExportManagementView_LastExport_Successful
        {
            get
            {
                return GetResourceString("ExportManagementView_LastExport_Successful", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Last export ähnelt.
        /// </summary>
        public static string ExportManagementView_LastExport_Title
        {
            get
            {
                return GetResourceString("ExportManagementView_LastExport_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die When ähnelt.
        /// </summary>
        public static string ExportManagementView_LastExport_When
        {
            get
            {
                return GetResourceString("ExportManagementView_LastExport_When", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Panel ähnelt.
        /// </summary>
        public static string ExportManagementView_LayoutPanel
        {
            get
            {
                return GetResourceString("ExportManagementView_LayoutPanel", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string ExportManagementView_Name
        {
            get
            {
                return GetResourceString("ExportManagementView_Name", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die New ähnelt.
        /// </summary>
        public static string ExportManagementView_New
        {
            get
            {
                return GetResourceString("ExportManagementView_New", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No exports available ähnelt.
        /// </summary>
        public static string ExportManagementView_NoExports_Button
        {
            get
            {
                return GetResourceString("ExportManagementView_NoExports_Button", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Create a new export to start exporting TeamViewer sessions. ähnelt.
        /// </summary>
        public static string ExportManagementView_NoExports_Description
        {
            get
            {
                return GetResourceString("ExportManagementView_NoExports_Description", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No Exports ähnelt.
        /// </summary>
        public static string ExportManagementView_NoExports_Title
        {
            get
            {
                return GetResourceString("ExportManagementView_NoExports_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cancel ähnelt.
        /// </summary>
        public static string ExportManagementView_PendingChanges_CancelButton
        {
            get
            {
                return GetResourceString("ExportManagementView_PendingChanges_CancelButton", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The changes to the export &apos;{0}&apos; have not been saved and will be lost if you continue. Do you still want to continue and discard changes? ähnelt.
        /// </summary>
        public static string ExportManagementView_PendingChanges_Message
        {
            get
            {
                return GetResourceString("ExportManagementView_PendingChanges_Message", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Discard changes and switch ähnelt.
        /// </summary>
        public static string ExportManagementView_PendingChanges_OkButton
        {
            get
            {
                return GetResourceString("ExportManagementView_PendingChanges_OkButton", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save before close? ähnelt.
        /// </summary>
        public static string ExportManagementView_PendingChanges_Title
        {
            get
            {
                return GetResourceString("ExportManagementView_PendingChanges_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die •	ähnelt.
        /// </summary>
        public static string ExportManagementView_PendingChangesDot
        {
            get
            {
                return GetResourceString("ExportManagementView_PendingChangesDot", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Refresh ähnelt.
        /// </summary>
        public static string ExportManagementView_Refresh
        {
            get
            {
                return GetResourceString("ExportManagementView_Refresh", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Revert ähnelt.
        /// </summary>
        public static string ExportManagementView_RevertChanges
        {
            get
            {
                return GetResourceString("ExportManagementView_RevertChanges", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Extras ähnelt.
        /// </summary>
        public static string ExportManagementView_RibbonPageGroup_Extras
        {
            get
            {
                return GetResourceString("ExportManagementView_RibbonPageGroup_Extras", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die General ähnelt.
        /// </summary>
        public static string ExportManagementView_RibbonPageGroup_General
        {
            get
            {
                return GetResourceString("ExportManagementView_RibbonPageGroup_General", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Selected export ähnelt.
        /// </summary>
        public static string ExportManagementView_RibbonPageGroup_SelectedExport
        {
            get
            {
                return GetResourceString("ExportManagementView_RibbonPageGroup_SelectedExport", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save ähnelt.
        /// </summary>
        public static string ExportManagementView_Save
        {
            get
            {
                return GetResourceString("ExportManagementView_Save", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save all ähnelt.
        /// </summary>
        public static string ExportManagementView_SaveAll
        {
            get
            {
                return GetResourceString("ExportManagementView_SaveAll", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Active ähnelt.
        /// </summary>
        public static string ExportManagementView_Status_Active
        {
            get
            {
                return GetResourceString("ExportManagementView_Status_Active", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paused ähnelt.
        /// </summary>
        public static string ExportManagementView_Status_Paused
        {
            get
            {
                return GetResourceString("ExportManagementView_Status_Paused", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TANSS ähnelt.
        /// </summary>
        public static string ExportManagementView_Tanss
        {
            get
            {
                return GetResourceString("ExportManagementView_Tanss", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connection to TANSS failed! Please check the URL and Token. ähnelt.
        /// </summary>
        public static string ExportManagementView_Tanss_ConnectionFailed_Message
        {
            get
            {
                return GetResourceString("ExportManagementView_Tanss_ConnectionFailed_Message", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TANSS Connection ähnelt.
        /// </summary>
        public static string ExportManagementView_Tanss_ConnectionFailed_Title
        {
            get
            {
                return GetResourceString("ExportManagementView_Tanss_ConnectionFailed_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Successfully connected to TANSS! ähnelt.
        /// </summary>
        public static string ExportManagementView_Tanss_ConnectionSuccess_Message
        {
            get
            {
                return GetResourceString("ExportManagementView_Tanss_ConnectionSuccess_Message", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TANSS Connection ähnelt.
        /// </summary>
        public static string ExportManagementView_Tanss_ConnectionSuccess_Title
        {
            get
            {
                return GetResourceString("ExportManagementView_Tanss_ConnectionSuccess_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Test Connection ähnelt.
        /// </summary>
        public static string ExportManagementView_Tanss_TestConnection
        {
            get
            {
                return GetResourceString("ExportManagementView_Tanss_TestConnection", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The employees&apos; TeamViewer session reports will be imported into the user&apos;s tickets. Only sessions that are started by the employee will be exported. ähnelt.
        /// </summary>
        public static string ExportManagementView_TanssInstructions
        {
            get
            {
                return GetResourceString("ExportManagementView_TanssInstructions", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TANSS URL ähnelt.
        /// </summary>
        public static string ExportManagementView_TanssUrl
        {
            get
            {
                return GetResourceString("ExportManagementView_TanssUrl", null);
            }
        }

        public static string ExportManagementView_TanssUrl_NullText
        {
            get
            {
                return GetResourceString("ExportManagementView_TanssUrl_NullText", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exports ähnelt.
        /// </summary>
        public static string ExportManagementView_Title
        {
            get
            {
                return GetResourceString("ExportManagementView_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Optional. Used to identify which sessions belongs to which employee. Each employee must have a unique account name. ähnelt.
        /// </summary>
        public static string ExportManagementView_User_Tooltip
        {
            get
            {
                return GetResourceString("ExportManagementView_User_Tooltip", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cancel ähnelt.
        /// </summary>
        public static string ExportManagementViewModel_ExecuteNow_UnsavedChanges_CancelButton
        {
            get
            {
                return GetResourceString("ExportManagementViewModel_ExecuteNow_UnsavedChanges_CancelButton", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Changes to the export &apos;{0}&apos; have not been saved and will not be executed. Please check if you want to export any unsaved data and click on &apos;Save&apos;! ähnelt.
        /// </summary>
        public static string ExportManagementViewModel_ExecuteNow_UnsavedChanges_Message
        {
            get
            {
                return GetResourceString("ExportManagementViewModel_ExecuteNow_UnsavedChanges_Message", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die I already saved ähnelt.
        /// </summary>
        public static string ExportManagementViewModel_ExecuteNow_UnsavedChanges_SaveButton
        {
            get
            {
                return GetResourceString("ExportManagementViewModel_ExecuteNow_UnsavedChanges_SaveButton", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unsaved changes ähnelt.
        /// </summary>
        public static string ExportManagementViewModel_ExecuteNow_UnsavedChanges_Title
        {
            get
            {
                return GetResourceString("ExportManagementViewModel_ExecuteNow_UnsavedChanges_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connection failed: {0} ähnelt.
        /// </summary>
        public static string FileBrowserConnectionPanelView_ConnectionFailed
        {
            get
            {
                return GetResourceString("FileBrowserConnectionPanelView_ConnectionFailed", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connection lost ähnelt.
        /// </summary>
        public static string FileBrowserConnectionPanelView_ConnectionLost
        {
            get
            {
                return GetResourceString("FileBrowserConnectionPanelView_ConnectionLost", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reconnect ähnelt.
        /// </summary>
        public static string FileBrowserConnectionPanelView_Reconnect
        {
            get
            {
                return GetResourceString("FileBrowserConnectionPanelView_Reconnect", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Try again ähnelt.
        /// </summary>
        public static string FileBrowserConnectionPanelView_TryAgain
        {
            get
            {
                return GetResourceString("FileBrowserConnectionPanelView_TryAgain", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Account name ähnelt.
        /// </summary>
        public static string FileBrowserCredentialInput_AccountName_Label
        {
            get
            {
                return GetResourceString("FileBrowserCredentialInput_AccountName_Label", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Error loading file: {0} ähnelt.
        /// </summary>
        public static string FileBrowserEditorView_Error_LoadFile
        {
            get
            {
                return GetResourceString("FileBrowserEditorView_Error_LoadFile", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Error saving file: {0} ähnelt.
        /// </summary>
        public static string FileBrowserEditorView_Error_SaveFile
        {
            get
            {
                return GetResourceString("FileBrowserEditorView_Error_SaveFile", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cancel ähnelt.
        /// </summary>
        public static string FileBrowserEditorView_PendingChanges_CancelButton
        {
            get
            {
                return GetResourceString("FileBrowserEditorView_PendingChanges_CancelButton", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Don&apos;t save ähnelt.
        /// </summary>
        public static string FileBrowserEditorView_PendingChanges_DontSaveButton
        {
            get
            {
                return GetResourceString("FileBrowserEditorView_PendingChanges_DontSaveButton", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The changes to the file &apos;{0}&apos; have not been saved and will be lost if you continue. Do you still want to continue and discard changes? ähnelt.
        /// </summary>
        public static string FileBrowserEditorView_PendingChanges_Message
        {
            get
            {
                return GetResourceString("FileBrowserEditorView_PendingChanges_Message", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save ähnelt.
        /// </summary>
        public static string FileBrowserEditorView_PendingChanges_SaveButton
        {
            get
            {
                return GetResourceString("FileBrowserEditorView_PendingChanges_SaveButton", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save changes? ähnelt.
        /// </summary>
        public static string FileBrowserEditorView_PendingChanges_Title
        {
            get
            {
                return GetResourceString("FileBrowserEditorView_PendingChanges_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save ähnelt.
        /// </summary>
        public static string FileBrowserEditorView_Save_Button
        {
            get
            {
                return GetResourceString("FileBrowserEditorView_Save_Button", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The file has been saved successfully. ähnelt.
        /// </summary>
        public static string FileBrowserEditorView_Save_Success_Message
        {
            get
            {
                return GetResourceString("FileBrowserEditorView_Save_Success_Message", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die File saved ähnelt.
        /// </summary>
        public static string FileBrowserEditorView_Save_Success_Title
        {
            get
            {
                return GetResourceString("FileBrowserEditorView_Save_Success_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die A connection must be established before saving. Please connect to the server first. ähnelt.
        /// </summary>
        public static string FileBrowserEditorView_Validate_ConnectionRequired
        {
            get
            {
                return GetResourceString("FileBrowserEditorView_Validate_ConnectionRequired", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die File name and path are required. ähnelt.
        /// </summary>
        public static string FileBrowserEditorView_Validate_PathAndNameRequired
        {
            get
            {
                return GetResourceString("FileBrowserEditorView_Validate_PathAndNameRequired", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Credentials ähnelt.
        /// </summary>
        public static string FileBrowserPageView_Credentials
        {
            get
            {
                return GetResourceString("FileBrowserPageView_Credentials", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global ähnelt.
        /// </summary>
        public static string FileBrowserPageView_GlobalCredentials
        {
            get
            {
                return GetResourceString("FileBrowserPageView_GlobalCredentials", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Host ähnelt.
        /// </summary>
        public static string FileBrowserPageView_Host
        {
            get
            {
                return GetResourceString("FileBrowserPageView_Host", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die leave empty for default. ähnelt.
        /// </summary>
        public static string FileBrowserPageView_Host_NullText
        {
            get
            {
                return GetResourceString("FileBrowserPageView_Host_NullText", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Personal ähnelt.
        /// </summary>
        public static string FileBrowserPageView_PersonalCredentials
        {
            get
            {
                return GetResourceString("FileBrowserPageView_PersonalCredentials", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Port ähnelt.
        /// </summary>
        public static string FileBrowserPageView_Port
        {
            get
            {
                return GetResourceString("FileBrowserPageView_Port", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die leave empty for default. ähnelt.
        /// </summary>
        public static string FileBrowserPageView_Port_NullText
        {
            get
            {
                return GetResourceString("FileBrowserPageView_Port_NullText", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Security ähnelt.
        /// </summary>
        public static string FileBrowserPageView_Security
        {
            get
            {
                return GetResourceString("FileBrowserPageView_Security", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Explicit TLS/SSL ähnelt.
        /// </summary>
        public static string FileBrowserPageView_SecurityProtocol_Explicit
        {
            get
            {
                return GetResourceString("FileBrowserPageView_SecurityProtocol_Explicit", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Implicit TLS/SSL ähnelt.
        /// </summary>
        public static string FileBrowserPageView_SecurityProtocol_Implicit
        {
            get
            {
                return GetResourceString("FileBrowserPageView_SecurityProtocol_Implicit", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die File Browser ähnelt.
        /// </summary>
        public static string FileBrowserPageView_Title
        {
            get
            {
                return GetResourceString("FileBrowserPageView_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Type ähnelt.
        /// </summary>
        public static string FileBrowserPageView_Type
        {
            get
            {
                return GetResourceString("FileBrowserPageView_Type", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FTP ähnelt.
        /// </summary>
        public static string FileBrowserPageView_Type_Ftp
        {
            get
            {
                return GetResourceString("FileBrowserPageView_Type_Ftp", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FTPS ähnelt.
        /// </summary>
        public static string FileBrowserPageView_Type_Ftps
        {
            get
            {
                return GetResourceString("FileBrowserPageView_Type_Ftps", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SFTP ähnelt.
        /// </summary>
        public static string FileBrowserPageView_Type_Sftp
        {
            get
            {
                return GetResourceString("FileBrowserPageView_Type_Sftp", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inherit from parent folders ähnelt.
        /// </summary>
        public static string FileBrowserPageView_UseCredentialsFromParentFolders
        {
            get
            {
                return GetResourceString("FileBrowserPageView_UseCredentialsFromParentFolders", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die A host is required to connect to. ähnelt.
        /// </summary>
        public static string FileBrowserService_Error_HostRequired
        {
            get
            {
                return GetResourceString("FileBrowserService_Error_HostRequired", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Not connected to a server. ähnelt.
        /// </summary>
        public static string FileBrowserService_Error_NotConnected
        {
            get
            {
                return GetResourceString("FileBrowserService_Error_NotConnected", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SSH is only supported for SFTP connections. ähnelt.
        /// </summary>
        public static string FileBrowserService_Error_SshOnlyForSftp
        {
            get
            {
                return GetResourceString("FileBrowserService_Error_SshOnlyForSftp", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unsupported browser type: {0} ähnelt.
        /// </summary>
        public static string FileBrowserService_Error_UnsupportedBrowserType
        {
            get
            {
                return GetResourceString("FileBrowserService_Error_UnsupportedBrowserType", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delete ähnelt.
        /// </summary>
        public static string FileBrowserView_Delete_Button
        {
            get
            {
                return GetResourceString("FileBrowserView_Delete_Button", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die All files (*.*)|*.* ähnelt.
        /// </summary>
        public static string FileBrowserView_Download_AllFilesMask
        {
            get
            {
                return GetResourceString("FileBrowserView_Download_AllFilesMask", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Download ähnelt.
        /// </summary>
        public static string FileBrowserView_Download_Button
        {
            get
            {
                return GetResourceString("FileBrowserView_Download_Button", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select the folder where the file(s) should be saved to ähnelt.
        /// </summary>
        public static string FileBrowserView_Download_Title
        {
            get
            {
                return GetResourceString("FileBrowserView_Download_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drop files here to upload ähnelt.
        /// </summary>
        public static string FileBrowserView_DragDrop_DropFilesHere
        {
            get
            {
                return GetResourceString("FileBrowserView_DragDrop_DropFilesHere", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} file(s) will be uploaded to:\r\n{1} ähnelt.
        /// </summary>
        public static string FileBrowserView_DragDrop_FilesWillBeUploaded
        {
            get
            {
                return GetResourceString("FileBrowserView_DragDrop_FilesWillBeUploaded", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Edit file ähnelt.
        /// </summary>
        public static string FileBrowserView_EditFile_Button
        {
            get
            {
                return GetResourceString("FileBrowserView_EditFile_Button", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Failed to navigate to parent folder &apos;..&apos;: {0} ähnelt.
        /// </summary>
        public static string FileBrowserView_Error_CannotNavigateToFile
        {
            get
            {
                return GetResourceString("FileBrowserView_Error_CannotNavigateToFile", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Connection failed ähnelt.
        /// </summary>
        public static string FileBrowserView_Error_ConnectionFailed
        {
            get
            {
                return GetResourceString("FileBrowserView_Error_ConnectionFailed", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Failed to download file &apos;{0}&apos;: {1} ähnelt.
        /// </summary>
        public static string FileBrowserView_Error_Download
        {
            get
            {
                return GetResourceString("FileBrowserView_Error_Download", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Failed to connect to FTP server: {0} ähnelt.
        /// </summary>
        public static string FileBrowserView_Error_FtpConnectionFailed
        {
            get
            {
                return GetResourceString("FileBrowserView_Error_FtpConnectionFailed", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FTP login failed: {0} ähnelt.
        /// </summary>
        public static string FileBrowserView_Error_FtpLoginFailed
        {
            get
            {
                return GetResourceString("FileBrowserView_Error_FtpLoginFailed", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Failed to get credentials for connection: {0} ähnelt.
        /// </summary>
        public static string FileBrowserView_Error_GetCredentials
        {
            get
            {
                return GetResourceString("FileBrowserView_Error_GetCredentials", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Failed to list directory &apos;{0}&apos;: {1} ähnelt.
        /// </summary>
        public static string FileBrowserView_Error_PermissionDenied
        {
            get
            {
                return GetResourceString("FileBrowserView_Error_PermissionDenied", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Failed to get file info &apos;{0}&apos;: {1} ähnelt.
        /// </summary>
        public static string FileBrowserView_Error_PermissionDenied_File
        {
            get
            {
                return GetResourceString("FileBrowserView_Error_PermissionDenied_File", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Failed to rename &apos;{0}&apos; to &apos;{1}&apos;: {2} ähnelt.
        /// </summary>
        public static string FileBrowserView_Error_RenameFile
        {
            get
            {
                return GetResourceString("FileBrowserView_Error_RenameFile", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Failed to connect to SFTP server: {0} ähnelt.
        /// </summary>
        public static string FileBrowserView_Error_SftpConnectionFailed
        {
            get
            {
                return GetResourceString("FileBrowserView_Error_SftpConnectionFailed", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SFTP login failed: {0} ähnelt.
        /// </summary>
        public static string FileBrowserView_Error_SftpLoginFailed
        {
            get
            {
                return GetResourceString("FileBrowserView_Error_SftpLoginFailed", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Failed to upload file &apos;{0}&apos;: {1} ähnelt.
        /// </summary>
        public static string FileBrowserView_Error_Upload_File
        {
            get
            {
                return GetResourceString("FileBrowserView_Error_Upload_File", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die A username is required to connect. ähnelt.
        /// </summary>
        public static string FileBrowserView_Error_UsernameRequired
        {
            get
            {
                return GetResourceString("FileBrowserView_Error_UsernameRequired", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Type ähnelt.
        /// </summary>
        public static string FileBrowserView_FileType_Column
        {
            get
            {
                return GetResourceString("FileBrowserView_FileType_Column", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Files ähnelt.
        /// </summary>
        public static string FileBrowserView_FileType_Files
        {
            get
            {
                return GetResourceString("FileBrowserView_FileType_Files", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Logout ähnelt.
        /// </summary>
        public static string FileBrowserView_Logout_Button
        {
            get
            {
                return GetResourceString("FileBrowserView_Logout_Button", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string FileBrowserView_Name_Column
        {
            get
            {
                return GetResourceString("FileBrowserView_Name_Column", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Up ähnelt.
        /// </summary>
        public static string FileBrowserView_NavigateUp_Button
        {
            get
            {
                return GetResourceString("FileBrowserView_NavigateUp_Button", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Previous ähnelt.
        /// </summary>
        public static string FileBrowserView_Navigation_Backward
        {
            get
            {
                return GetResourceString("FileBrowserView_Navigation_Backward", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Next ähnelt.
        /// </summary>
        public static string FileBrowserView_Navigation_Forward
        {
            get
            {
                return GetResourceString("FileBrowserView_Navigation_Forward", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No files or folders ähnelt.
        /// </summary>
        public static string FileBrowserView_NoFiles_Message
        {
            get
            {
                return GetResourceString("FileBrowserView_NoFiles_Message", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reconnect ähnelt.
        /// </summary>
        public static string FileBrowserView_Reconnect_Button
        {
            get
            {
                return GetResourceString("FileBrowserView_Reconnect_Button", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Refresh ähnelt.
        /// </summary>
        public static string FileBrowserView_Refresh_Button
        {
            get
            {
                return GetResourceString("FileBrowserView_Refresh_Button", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rename ähnelt.
        /// </summary>
        public static string FileBrowserView_Rename_Button
        {
            get
            {
                return GetResourceString("FileBrowserView_Rename_Button", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die File Browser ähnelt.
        /// </summary>
        public static string FileBrowserView_RibbonPage_Actions
        {
            get
            {
                return GetResourceString("FileBrowserView_RibbonPage_Actions", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die File ähnelt.
        /// </summary>
        public static string FileBrowserView_RibbonPageGroup_FileOperations
        {
            get
            {
                return GetResourceString("FileBrowserView_RibbonPageGroup_FileOperations", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Navigation ähnelt.
        /// </summary>
        public static string FileBrowserView_RibbonPageGroup_Navigation
        {
            get
            {
                return GetResourceString("FileBrowserView_RibbonPageGroup_Navigation", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Transfer ähnelt.
        /// </summary>
        public static string FileBrowserView_RibbonPageGroup_Transfer
        {
            get
            {
                return GetResourceString("FileBrowserView_RibbonPageGroup_Transfer", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Upload ähnelt.
        /// </summary>
        public static string FileBrowserView_Upload_Button
        {
            get
            {
                return GetResourceString("FileBrowserView_Upload_Button", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die All files (*.*)|*.* ähnelt.
        /// </summary>
        public static string FileBrowserView_Upload_FileMask
        {
            get
            {
                return GetResourceString("FileBrowserView_Upload_FileMask", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Uploading: {0} ähnelt.
        /// </summary>
        public static string FileBrowserView_Upload_Progress_CurrentFile
        {
            get
            {
                return GetResourceString("FileBrowserView_Upload_Progress_CurrentFile", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select file(s) to upload ähnelt.
        /// </summary>
        public static string FileBrowserView_Upload_SelectFiles
        {
            get
            {
                return GetResourceString("FileBrowserView_Upload_SelectFiles", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Are you sure you want to delete &apos;{0}&apos;\n\nThis action cannot be undone. ähnelt.
        /// </summary>
        public static string FileBrowserViewModel_DeleteFile_Confirm_Message
        {
            get
            {
                return GetResourceString("FileBrowserViewModel_DeleteFile_Confirm_Message", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No ähnelt.
        /// </summary>
        public static string FileBrowserViewModel_DeleteFile_Confirm_No
        {
            get
            {
                return GetResourceString("FileBrowserViewModel_DeleteFile_Confirm_No", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Confirm Delete ähnelt.
        /// </summary>
        public static string FileBrowserViewModel_DeleteFile_Confirm_Title
        {
            get
            {
                return GetResourceString("FileBrowserViewModel_DeleteFile_Confirm_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Yes ähnelt.
        /// </summary>
        public static string FileBrowserViewModel_DeleteFile_Confirm_Yes
        {
            get
            {
                return GetResourceString("FileBrowserViewModel_DeleteFile_Confirm_Yes", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Failed to open download folder dialog: {0} ähnelt.
        /// </summary>
        public static string FileBrowserViewModel_StartDownload_DialogError_Message
        {
            get
            {
                return GetResourceString("FileBrowserViewModel_StartDownload_DialogError_Message", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Error ähnelt.
        /// </summary>
        public static string FileBrowserViewModel_StartDownload_DialogError_Title
        {
            get
            {
                return GetResourceString("FileBrowserViewModel_StartDownload_DialogError_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select download folder ähnelt.
        /// </summary>
        public static string FileBrowserViewModel_StartDownload_SelectFolder_Title
        {
            get
            {
                return GetResourceString("FileBrowserViewModel_StartDownload_SelectFolder_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Security type is required for FTP connections (None, Explicit, or Implicit). ähnelt.
        /// </summary>
        public static string FtpService_ConnectAsync_SecurityTypeRequired
        {
            get
            {
                return GetResourceString("FtpService_ConnectAsync_SecurityTypeRequired", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The file is either empty or in the wrong format. Please select a valid {0} file. ähnelt.
        /// </summary>
        public static string GenericImportService_ErrorFileWrongFormat
        {
            get
            {
                return GetResourceString("GenericImportService_ErrorFileWrongFormat", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Error importing {0} account file: {1} ähnelt.
        /// </summary>
        public static string GenericImportService_ErrorImportingFile
        {
            get
            {
                return GetResourceString("GenericImportService_ErrorImportingFile", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Generic ähnelt.
        /// </summary>
        public static string GenericImportService_Name
        {
            get
            {
                return GetResourceString("GenericImportService_Name", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unnamed ähnelt.
        /// </summary>
        public static string GenericImportService_UnnamedItem
        {
            get
            {
                return GetResourceString("GenericImportService_UnnamedItem", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Credential Source ähnelt.
        /// </summary>
        public static string ImportManagementView_CredentialSource
        {
            get
            {
                return GetResourceString("ImportManagementView_CredentialSource", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die None ähnelt.
        /// </summary>
        public static string ImportManagementView_CredentialSource_NullText
        {
            get
            {
                return GetResourceString("ImportManagementView_CredentialSource_NullText", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Data ähnelt.
        /// </summary>
        public static string ImportManagementView_Data
        {
            get
            {
                return GetResourceString("ImportManagementView_Data", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delete ähnelt.
        /// </summary>
        public static string ImportManagementView_Delete
        {
            get
            {
                return GetResourceString("ImportManagementView_Delete", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No ähnelt.
        /// </summary>
        public static string ImportManagementView_Delete_CancelButton
        {
            get
            {
                return GetResourceString("ImportManagementView_Delete_CancelButton", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Do you really want to delete the import &apos;{0}&apos;? ähnelt.
        /// </summary>
        public static string ImportManagementView_Delete_Message
        {
            get
            {
                return GetResourceString("ImportManagementView_Delete_Message", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Yes, with data ähnelt.
        /// </summary>
        public static string ImportManagementView_Delete_OkButtonWithData
        {
            get
            {
                return GetResourceString("ImportManagementView_Delete_OkButtonWithData", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Yes, without data ähnelt.
        /// </summary>
        public static string ImportManagementView_Delete_OkButtonWithoutData
        {
            get
            {
                return GetResourceString("ImportManagementView_Delete_OkButtonWithoutData", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delete ähnelt.
        /// </summary>
        public static string ImportManagementView_Delete_Title
        {
            get
            {
                return GetResourceString("ImportManagementView_Delete_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Execute now ähnelt.
        /// </summary>
        public static string ImportManagementView_ExecuteNow
        {
            get
            {
                return GetResourceString("ImportManagementView_ExecuteNow", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Supremo online ähnelt.
        /// </summary>
        public static string ImportManagementView_ImportSupremo
        {
            get
            {
                return GetResourceString("ImportManagementView_ImportSupremo", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TeamViewer online ähnelt.
        /// </summary>
        public static string ImportManagementView_ImportTeamViewer
        {
            get
            {
                return GetResourceString("ImportManagementView_ImportTeamViewer", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Failure ähnelt.
        /// </summary>
        public static string ImportManagementView_LastImport_Error
        {
            get
            {
                return GetResourceString("ImportManagementView_LastImport_Error", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Result ähnelt.
        /// </summary>
        public static string ImportManagementView_LastImport_Result
        {
            get
            {
                return GetResourceString("ImportManagementView_LastImport_Result", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Success ähnelt.
        /// </summary>
        public static string ImportManagementView_LastImport_Successful
        {
            get
            {
                return GetResourceString("ImportManagementView_LastImport_Successful", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Last import ähnelt.
        /// </summary>
        public static string ImportManagementView_LastImport_Title
        {
            get
            {
                return GetResourceString("ImportManagementView_LastImport_Title", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die When ähnelt.
        /// </summary>
        public static string ImportManagementView_LastImport_When
        {
            get
            {
                return GetResourceString("ImportManagementView_LastImport_When", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Panel ähnelt.
        /// </summary>
        public static string ImportManagementView_LayoutPanel
        {
            get
            {
                return GetResourceString("ImportManagementView_LayoutPanel", null);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Microsoft 365 ähnelt.
        /// </summary>
        public static string ImportManagementView_Microsoft365
        {
            get
            {
                return GetResourceString("ImportManagementView_Microsoft365", null);
            }
        }
    }
}
