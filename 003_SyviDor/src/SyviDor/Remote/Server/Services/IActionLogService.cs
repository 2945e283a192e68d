using SyviDor.Remote.Server.Api.ActionLogs.Entities;
using SyviDor.Remote.Server.Api.EmployeeGroups.Entities;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Audit-log contract. Implementers supply only the two CreateLog overloads. Every other member is
/// a default interface method that builds its action and message from the Texts resources and ties
/// the entry to its object through ObjectRef.From. These defaults can only be called through an
/// IActionLogService reference, not through the implementing class, unless that class declares them
/// itself.
/// </summary>
public interface IActionLogService
{
    // Basic CreateLog methods
    Task<ActionLog> CreateLog(string action, string message, ObjectType? objectType, string? objectId);
    /// <summary>
    /// Synchronous overload that returns the entry. All default members below route through this
    /// one, never through the async overload with a separate ObjectType and id. Changing its
    /// behaviour changes every typed log entry at once.
    /// </summary>
    ActionLog CreateLog(string action, string message, ObjectRef? objectRef);

    // Access Control
    ActionLog VaultAccessControlEntriesUpdated(Vault vault)
        => CreateLog(
            Texts.ActionLogService_AccessControlChanged_Action,
            Texts.ActionLogService_VaultAccessControlEntriesUpdated_Message.Format(vault.Name),
            ObjectRef.From(vault));
    /// <summary>
    /// Vault, folder and item access-control changes share one action text. Entries of this kind
    /// can only be told apart by message and object reference, so a filter on the action alone
    /// returns all three.
    /// </summary>
    ActionLog VaultFolderAccessControlEntriesUpdated(VaultFolder folder)
        => CreateLog(
            Texts.ActionLogService_AccessControlChanged_Action,
            Texts.ActionLogService_VaultFolderAccessControlEntriesUpdated_Message.Format(folder.Name),
            ObjectRef.From(folder));
    /// <summary>
    /// The message is formatted from the item name only. The changed access entries are not passed
    /// in and so never appear in the log.
    /// </summary>
    ActionLog VaultItemAccessControlEntriesUpdated(VaultItem vaultItem)
        => CreateLog(
            Texts.ActionLogService_AccessControlChanged_Action,
            Texts.ActionLogService_VaultItemAccessControlEntriesUpdated_Message.Format(vaultItem.Name),
            ObjectRef.From(vaultItem));

    // Credentials
    ActionLog VaultFolderRdpCredentialUpdated(VaultFolder folder)
        => CreateLog(
            Texts.ActionLogService_VaultFolderRdpCredentialUpdated_Action,
            Texts.ActionLogService_VaultFolderRdpCredentialUpdated_Message.Format(folder.Name),
            ObjectRef.From(folder));
    /// <summary>
    /// Personal credentials have their own action and message keys, separate from the shared folder
    /// credential above. Each one needs its own entries in the Texts resources.
    /// </summary>
    ActionLog VaultFolderPersonalRdpCredentialUpdated(VaultFolder folder)
        => CreateLog(
            Texts.ActionLogService_VaultFolderPersonalRdpCredentialUpdated_Action,
            Texts.ActionLogService_VaultFolderPersonalRdpCredentialUpdated_Message.Format(folder.Name),
            ObjectRef.From(folder));
    ActionLog VaultFolderSshCredentialUpdated(VaultFolder folder)
        => CreateLog(
            Texts.ActionLogService_VaultFolderSshCredentialUpdated_Action,
            Texts.ActionLogService_VaultFolderSshCredentialUpdated_Message.Format(folder.Name),
            ObjectRef.From(folder));
    ActionLog VaultFolderPersonalSshCredentialUpdated(VaultFolder folder)
        => CreateLog(
            Texts.ActionLogService_VaultFolderPersonalSshCredentialUpdated_Action,
            Texts.ActionLogService_VaultFolderPersonalSshCredentialUpdated_Message.Format(folder.Name),
            ObjectRef.From(folder));
    ActionLog VaultFolderWebsiteCredentialUpdated(VaultFolder folder)
        => CreateLog(
            Texts.ActionLogService_VaultFolderWebsiteCredentialUpdated_Action,
            Texts.ActionLogService_VaultFolderWebsiteCredentialUpdated_Message.Format(folder.Name),
            ObjectRef.From(folder));
    ActionLog VaultFolderPersonalWebsiteCredentialUpdated(VaultFolder folder)
        => CreateLog(
            Texts.ActionLogService_VaultFolderPersonalWebsiteCredentialUpdated_Action,
            Texts.ActionLogService_VaultFolderPersonalWebsiteCredentialUpdated_Message.Format(folder.Name),
            ObjectRef.From(folder));
    ActionLog VaultFolderVncCredentialUpdated(VaultFolder folder)
        => CreateLog(
            Texts.ActionLogService_VaultFolderVncCredentialUpdated_Action,
            Texts.ActionLogService_VaultFolderVncCredentialUpdated_Message.Format(folder.Name),
            ObjectRef.From(folder));
    ActionLog VaultFolderPersonalVncCredentialUpdated(VaultFolder folder)
        => CreateLog(
            Texts.ActionLogService_VaultFolderPersonalVncCredentialUpdated_Action,
            Texts.ActionLogService_VaultFolderPersonalVncCredentialUpdated_Message.Format(folder.Name),
            ObjectRef.From(folder));

    /// <summary>
    /// Item-level entries reference the item itself, not its containing folder. A change logged
    /// here does not show up under the folder's object reference.
    /// </summary>
    ActionLog VaultItemRdpCredentialUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemRdpCredentialUpdated_Action,
            Texts.ActionLogService_VaultItemRdpCredentialUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    ActionLog VaultItemPersonalRdpCredentialUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemPersonalRdpCredentialUpdated_Action,
            Texts.ActionLogService_VaultItemPersonalRdpCredentialUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    /// <summary>
    /// Host changes are logged apart from credential changes, so a single edit that touches both
    /// needs two calls.
    /// </summary>
    ActionLog VaultItemRdpHostUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemRdpHostUpdated_Action,
            Texts.ActionLogService_VaultItemRdpHostUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    ActionLog VaultItemSshCredentialUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemSshCredentialUpdated_Action,
            Texts.ActionLogService_VaultItemSshCredentialUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    ActionLog VaultItemPersonalSshCredentialUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemPersonalSshCredentialUpdated_Action,
            Texts.ActionLogService_VaultItemPersonalSshCredentialUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    ActionLog VaultItemSshHostUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemSshHostUpdated_Action,
            Texts.ActionLogService_VaultItemSshHostUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    /// <summary>
    /// As with every credential and connection entry, only the item name reaches the message. The
    /// old and new fingerprint, host or secret values are never written to the log.
    /// </summary>
    ActionLog VaultItemSshFingerprintUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemSshFingerprintUpdated_Action,
            Texts.ActionLogService_VaultItemSshFingerprintUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    ActionLog VaultItemVncHostUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemVncHostUpdated_Action,
            Texts.ActionLogService_VaultItemVncHostUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    ActionLog VaultItemVncCredentialUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemVncCredentialUpdated_Action,
            Texts.ActionLogService_VaultItemVncCredentialUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    ActionLog VaultItemPersonalVncCredentialUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemPersonalVncCredentialUpdated_Action,
            Texts.ActionLogService_VaultItemPersonalVncCredentialUpdated_Message.Format(item.Name),
            ObjectRef.From(item));

    ActionLog VaultItemWebsiteUrlUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemWebsiteUrlUpdated_Action,
            Texts.ActionLogService_VaultItemWebsiteUrlUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    ActionLog VaultItemWebsiteCredentialUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemWebsiteCredentialUpdated_Action,
            Texts.ActionLogService_VaultItemWebsiteCredentialUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    ActionLog VaultItemPersonalWebsiteCredentialUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemPersonalWebsiteCredentialUpdated_Action,
            Texts.ActionLogService_VaultItemPersonalWebsiteCredentialUpdated_Message.Format(item.Name),
            ObjectRef.From(item));

    ActionLog VaultItemTeamViewerIdUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemTeamViewerIdUpdated_Action,
            Texts.ActionLogService_VaultItemTeamViewerIdUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    ActionLog VaultItemTeamViewerCredentialUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemTeamViewerCredentialUpdated_Action,
            Texts.ActionLogService_VaultItemTeamViewerCredentialUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    ActionLog VaultItemSupremoIdUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemSupremoIdUpdated_Action,
            Texts.ActionLogService_VaultItemSupremoIdUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    ActionLog VaultItemSupremoCredentialUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemSupremoCredentialUpdated_Action,
            Texts.ActionLogService_VaultItemSupremoCredentialUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    ActionLog VaultItemAdditionalAppHostUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemAdditionalAppHostUpdated_Action,
            Texts.ActionLogService_VaultItemAdditionalAppHostUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    ActionLog VaultItemAdditionalAppCredentialUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemAdditionalAppCredentialUpdated_Action,
            Texts.ActionLogService_VaultItemAdditionalAppCredentialUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    ActionLog VaultItemPersonalAdditionalAppCredentialUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemPersonalAdditionalAppCredentialUpdated_Action,
            Texts.ActionLogService_VaultItemPersonalAdditionalAppCredentialUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    ActionLog VaultItemFileBrowserHostUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemFileBrowserHostUpdated_Action,
            Texts.ActionLogService_VaultItemFileBrowserHostUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    /// <summary>
    /// Port, browser type and security protocol each log as a separate action. The new value is not
    /// part of the message.
    /// </summary>
    ActionLog VaultItemFileBrowserPortUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemFileBrowserPortUpdated_Action,
            Texts.ActionLogService_VaultItemFileBrowserPortUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    ActionLog VaultItemFileBrowserBrowserTypeUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemFileBrowserBrowserTypeUpdated_Action,
            Texts.ActionLogService_VaultItemFileBrowserBrowserTypeUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    ActionLog VaultItemFileBrowserSecurityProtocolUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemFileBrowserSecurityProtocolUpdated_Action,
            Texts.ActionLogService_VaultItemFileBrowserSecurityProtocolUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    ActionLog VaultItemFileBrowserCredentialUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemFileBrowserCredentialUpdated_Action,
            Texts.ActionLogService_VaultItemFileBrowserCredentialUpdated_Message.Format(item.Name),
            ObjectRef.From(item));
    ActionLog VaultItemPersonalFileBrowserCredentialUpdated(VaultItem item)
        => CreateLog(
            Texts.ActionLogService_VaultItemPersonalFileBrowserCredentialUpdated_Action,
            Texts.ActionLogService_VaultItemPersonalFileBrowserCredentialUpdated_Message.Format(item.Name),
            ObjectRef.From(item));

    // Vaults
    ActionLog VaultCreated(Vault vault)
        => CreateLog(
            Texts.ActionLogService_VaultCreated_Action,
            Texts.ActionLogService_VaultCreated_Message.Format(vault.Name),
            ObjectRef.From(vault));
    /// <summary>
    /// The name and reference are read from the entity when this is called, so the vault must still
    /// be loaded at that point even if it has already been removed from storage.
    /// </summary>
    ActionLog VaultDeleted(Vault vault)
        => CreateLog(
            Texts.ActionLogService_VaultDeleted_Action,
            Texts.ActionLogService_VaultDeleted_Message.Format(vault.Name),
            ObjectRef.From(vault));
    /// <summary>
    /// The message uses the passed names, not vault.Name, so it stays correct whether or not the
    /// entity has already been renamed. Arguments go to the message in the order old name, new
    /// name, and the resource placeholders must follow that order.
    /// </summary>
    ActionLog VaultNameUpdated(Vault vault, string vaultName, string newName)
        => CreateLog(
            Texts.ActionLogService_VaultNameUpdated_Action,
            Texts.ActionLogService_VaultNameUpdated_Message.Format(vaultName, newName),
            ObjectRef.From(vault));
    /// <summary>
    /// The displayed name comes from the vaultName argument rather than from the entity. The
    /// description text itself is not recorded.
    /// </summary>
    ActionLog VaultDescriptionUpdated(Vault vault, string vaultName)
        => CreateLog(
            Texts.ActionLogService_VaultDescriptionUpdated_Action,
            Texts.ActionLogService_VaultDescriptionUpdated_Message.Format(vaultName),
            ObjectRef.From(vault));

    // Folders
    ActionLog VaultFolderCreated(VaultFolder folder)
        => CreateLog(
            Texts.ActionLogService_VaultFolderCreated_Action,
            Texts.ActionLogService_VaultFolderCreated_Message.Format(folder.Name),
            ObjectRef.From(folder));
    /// <summary>
    /// Like the vault case, the folder's name and reference are read at call time, so the entity
    /// must still be available.
    /// </summary>
    ActionLog VaultFolderDeleted(VaultFolder vaultFolder)
        => CreateLog(
            Texts.ActionLogService_VaultFolderDeleted_Action,
            Texts.ActionLogService_VaultFolderDeleted_Message.Format(vaultFolder.Name),
            ObjectRef.From(vaultFolder));
    /// <summary>
    /// Only the folder's own name is recorded. Neither the previous nor the new parent appears in
    /// the entry.
    /// </summary>
    ActionLog VaultFolderParentFolderUpdated(VaultFolder folder)
        => CreateLog(
            Texts.ActionLogService_VaultFolderParentFolderUpdated_Action,
            Texts.ActionLogService_VaultFolderParentFolderUpdated_Message.Format(folder.Name),
            ObjectRef.From(folder));
    /// <summary>
    /// Old name first, new name second, and the resource placeholders must keep that order.
    /// </summary>
    ActionLog VaultFolderNameUpdated(VaultFolder folder, string folderName, string newName)
        => CreateLog(
            Texts.ActionLogService_VaultFolderNameUpdated_Action,
            Texts.ActionLogService_VaultFolderNameUpdated_Message.Format(folderName, newName),
            ObjectRef.From(folder));
    /// <summary>
    /// The name comes from the argument, not from folder.Name, and the new description is not
    /// logged.
    /// </summary>
    ActionLog VaultFolderDescriptionUpdated(VaultFolder folder, string folderName)
        => CreateLog(
            Texts.ActionLogService_VaultFolderDescriptionUpdated_Action,
            Texts.ActionLogService_VaultFolderDescriptionUpdated_Message.Format(folderName),
            ObjectRef.From(folder));

    // VaultItems
    ActionLog VaultItemCreated(VaultItem vaultItem)
        => CreateLog(
            Texts.ActionLogService_VaultItemCreated_Action,
            Texts.ActionLogService_VaultItemCreated_Message.Format(vaultItem.Name),
            ObjectRef.From(vaultItem));
    /// <summary>
    /// The name and reference are taken from the item at call time, so the item must still be
    /// loaded.
    /// </summary>
    ActionLog VaultItemDeleted(VaultItem vaultItem)
        => CreateLog(
            Texts.ActionLogService_VaultItemDeleted_Action,
            Texts.ActionLogService_VaultItemDeleted_Message.Format(vaultItem.Name),
            ObjectRef.From(vaultItem));
    /// <summary>
    /// Passed names are formatted as old name, then new name, independent of the current
    /// vaultItem.Name.
    /// </summary>
    ActionLog VaultItemNameUpdated(VaultItem vaultItem, string itemName, string newName)
        => CreateLog(
            Texts.ActionLogService_VaultItemNameUpdated_Action,
            Texts.ActionLogService_VaultItemNameUpdated_Message.Format(itemName, newName),
            ObjectRef.From(vaultItem));
    /// <summary>
    /// The name comes from the argument, and the description content is not recorded.
    /// </summary>
    ActionLog VaultItemDescriptionUpdated(VaultItem vaultItem, string itemName)
        => CreateLog(
            Texts.ActionLogService_VaultItemDescriptionUpdated_Action,
            Texts.ActionLogService_VaultItemDescriptionUpdated_Message.Format(itemName),
            ObjectRef.From(vaultItem));
    /// <summary>
    /// A move is logged under the item with its name only. The source and target folders are not
    /// part of the message.
    /// </summary>
    ActionLog VaultItemParentFolderUpdated(VaultItem vaultItem)
        => CreateLog(
            Texts.ActionLogService_VaultItemParentFolderUpdated_Action,
            Texts.ActionLogService_VaultItemParentFolderUpdated_Message.Format(vaultItem.Name),
            ObjectRef.From(vaultItem));


    // Employee Groups
    ActionLog EmployeeGroupCreated(EmployeeGroup group)
        => CreateLog(
            Texts.ActionLogService_EmployeeGroupCreated_Action,
            Texts.ActionLogService_EmployeeGroupCreated_Message.Format(group.Name),
            ObjectRef.From(group));
    /// <summary>
    /// The group's name and reference are read at call time, so the group must still be loaded when
    /// the deletion is logged.
    /// </summary>
    ActionLog EmployeeGroupDeleted(EmployeeGroup group)
        => CreateLog(
            Texts.ActionLogService_EmployeeGroupDeleted_Action,
            Texts.ActionLogService_EmployeeGroupDeleted_Message.Format(group.Name),
            ObjectRef.From(group));
    /// <summary>
    /// The same old-then-new argument order as the other rename entries. The message ignores
    /// group.Name.
    /// </summary>
    ActionLog EmployeeGroupNameUpdated(EmployeeGroup group, string groupName, string newName)
        => CreateLog(
            Texts.ActionLogService_EmployeeGroupNameUpdated_Action,
            Texts.ActionLogService_EmployeeGroupNameUpdated_Message.Format(groupName, newName),
            ObjectRef.From(group));
    /// <summary>
    /// Membership changes record only the group name. Which employees were added or removed is not
    /// part of the entry.
    /// </summary>
    ActionLog EmployeeGroupEmployeesUpdated(EmployeeGroup group)
        => CreateLog(
            Texts.ActionLogService_EmployeeGroupEmployeesUpdated_Action,
            Texts.ActionLogService_EmployeeGroupEmployeesUpdated_Message.Format(group.Name),
            ObjectRef.From(group));

    // Employees
    ActionLog EmployeeDeleted(Employee employee)
        => CreateLog(
            Texts.ActionLogService_EmployeeDeleted_Action,
            Texts.ActionLogService_EmployeeDeleted_Message.Format(employee.FirstName, employee.LastName),
            ObjectRef.From(employee));
}
