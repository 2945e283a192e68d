/*
 * Decides whether the current user may read or write a vault, a folder or an item, returning null
 * when allowed and a 403 ProblemDetails when not. For each vault ID it loads the vault, its
 * folders, its items and all employee groups in one Marten batch. From these it builds, for every
 * node, lists of employee IDs that may read or write, and caches the result in this instance. A
 * node without its own access control entries copies its parent's lists, and an empty list means
 * every employee is allowed. Every employee granted a folder or item is then added to the read
 * lists of its ancestors and the vault, and the "AndAllChildren" checks walk the tree depth-first,
 * stopping at the first denial.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using JasperFx.Core;
using Marten;
using Marten.Linq.SoftDeletes;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.EmployeeGroups.Entities;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Resources.Localization;

namespace SyviDor.Remote.Server.Services;

public class AccessControlService : IAccessControlService
{
    private readonly IDocumentSession _session;
    private readonly ICurrentUserService _currentUserService;
    /// <summary>
    /// Holds one calculation task per vault ID for the lifetime of this instance, so later callers
    /// for the same vault reuse it. Nothing is evicted, so changes saved after the first lookup are
    /// not seen here. A failed load, such as a missing vault, stays cached and rethrows on every
    /// later call for that ID.
    /// </summary>
    private readonly ConcurrentDictionary<string, Task<VaultAccess>> _vaultAccesses = new();

    /// <summary>
    /// If the group is empty, adding this dummy ID to the group ensures that it is not accessible to anyone
    /// </summary>
    private const string DummyEmployeeIdForEmptyGroup = "[dummy-employee-id-for-empty-group]";

    public AccessControlService(IDocumentSession session, ICurrentUserService currentUserService)
    {
        _session = session;
        _currentUserService = currentUserService;
    }

    public async Task<ProblemDetails?> CanAccessVault(Vault vault, RequestedPermission permission)
    {
        return await CanAccessVault(vault.Id, permission);
    }

    /// <summary>
    /// A vault ID that does not exist surfaces as an InvalidOperationException from GetVaultAccess,
    /// not as a denial.
    /// </summary>
    private async Task<ProblemDetails?> CanAccessVault(string vaultId, RequestedPermission permission)
    {
        var currentUser = _currentUserService.RequiredCurrentUser;
        var vaultAccess = await GetVaultAccess(vaultId);
        // Any permission value other than Read or Write throws instead of being treated as denied.
        var accessList = permission switch {
            RequestedPermission.Read => vaultAccess.ReadEmployees,
            RequestedPermission.Write => vaultAccess.WriteEmployees,
            _ => throw new ArgumentOutOfRangeException(nameof(permission), permission, null),
        };
        return UserCanAccess(accessList, currentUser.Id)
            ? null
            : VaultAccessDeniedProblemDetails(permission);
    }

    public async Task<ProblemDetails?> CanAccessVaultAndAllChildren(Vault vault, RequestedPermission permission)
    {
        return await CanAccessVaultAndAllChildren(vault.Id, permission);
    }

    /// <summary>
    /// Only root folders are visited here because each folder's recursive check covers its own
    /// subtree. The first denial is returned unchanged, so its message tells whether the vault, a
    /// folder or an item refused access.
    /// </summary>
    private async Task<ProblemDetails?> CanAccessVaultAndAllChildren(string vaultId, RequestedPermission permission)
    {
        if (await CanAccessVault(vaultId, permission) is { } accessDenied)
        {
            return accessDenied;
        }
        var vaultAccess = await GetVaultAccess(vaultId);
        foreach (var rootFolderAccess in vaultAccess.AllFolders.Where(f => f.ParentFolderId == null))
        {
            if (await CanAccessVaultFolderAndAllChildren(vaultId, rootFolderAccess.FolderId, permission) is { } accessFolderDenied)
            {
                return accessFolderDenied;
            }
        }
        return null;
    }

    public async Task<ProblemDetails?> CanAccessVaultFolder(VaultFolder vaultFolder, RequestedPermission permission)
    {
        return await CanAccessVaultFolder(vaultFolder.VaultId, vaultFolder.Id, permission);
    }

    private async Task<ProblemDetails?> CanAccessVaultFolder(string vaultId, string vaultFolderId, RequestedPermission permission)
    {
        var currentUser = _currentUserService.RequiredCurrentUser;
        var vaultAccess = await GetVaultAccess(vaultId);
        // First throws if the folder is not in the cached tree. That covers a folder whose parent
        // chain never reaches a root and one added after this vault was first cached.
        var folderAccess = vaultAccess.AllFolders.First(f => f.FolderId == vaultFolderId);
        var accessList = permission switch {
            RequestedPermission.Read => folderAccess.ReadEmployees,
            RequestedPermission.Write => folderAccess.WriteEmployees,
            _ => throw new ArgumentOutOfRangeException(nameof(permission), permission, null),
        };
        return UserCanAccess(accessList, currentUser.Id)
            ? null
            : VaultFolderAccessDeniedProblemDetails(permission);
    }

    public async Task<ProblemDetails?> CanAccessVaultFolderAndAllChildren(VaultFolder vaultFolder, RequestedPermission permission)
    {
        return await CanAccessVaultFolderAndAllChildren(vaultFolder.VaultId, vaultFolder.Id, permission);
    }

    /// <summary>
    /// Order is the folder itself, then each subfolder with its whole subtree, then the items
    /// placed directly in this folder.
    /// </summary>
    private async Task<ProblemDetails?> CanAccessVaultFolderAndAllChildren(string vaultId, string vaultFolderId, RequestedPermission permission)
    {
        if (await CanAccessVaultFolder(vaultId, vaultFolderId, permission) is { } accessDenied)
        {
            return accessDenied;
        }
        var access = await GetVaultAccess(vaultId);
        foreach (var subFolderAccess in access.AllFolders.Where(f => f.ParentFolderId == vaultFolderId))
        {
            if (await CanAccessVaultFolderAndAllChildren(vaultId, subFolderAccess.FolderId, permission) is { } accessFolderDenied)
            {
                return accessFolderDenied;
            }
        }
        foreach (var itemAccess in access.AllItems.Where(f => f.FolderId == vaultFolderId))
        {
            if (await CanAccessVaultItem(vaultId, itemAccess.ItemId, permission) is { } accessFolderDenied)
            {
                return accessFolderDenied;
            }
        }
        return null;
    }

    public async Task<ProblemDetails?> CanAccessVaultItem(VaultItem vaultItem, RequestedPermission permission)
    {
        return await CanAccessVaultItem(vaultItem.VaultId, vaultItem.Id, permission);
    }

    private async Task<ProblemDetails?> CanAccessVaultItem(string vaultId, string vaultItemId, RequestedPermission permission)
    {
        var currentUser = _currentUserService.RequiredCurrentUser;
        var vaultAccess = await GetVaultAccess(vaultId);
        // First throws for an item that was never reached through a folder during calculation.
        var itemAccess = vaultAccess.AllItems.First(f => f.ItemId == vaultItemId);
        var accessList = permission switch {
            RequestedPermission.Read => itemAccess.ReadEmployees,
            RequestedPermission.Write => itemAccess.WriteEmployees,
            _ => throw new ArgumentOutOfRangeException(nameof(permission), permission, null),
        };
        return UserCanAccess(accessList, currentUser.Id)
            ? null
            : VaultItemAccessDeniedProblemDetails(permission);
    }

    /// <summary>
    /// Pairs a localized detail text with status 403. The folder and item variants below follow the
    /// same pattern.
    /// </summary>
    private static ProblemDetails VaultAccessDeniedProblemDetails(RequestedPermission permission)
    {
        return new ProblemDetails {
            Detail = permission switch {
                RequestedPermission.Read => Texts.AccessControlService_VaultAccessDenied_Read_Detail,
                RequestedPermission.Write => Texts.AccessControlService_VaultAccessDenied_Write_Detail,
                _ => throw new ArgumentOutOfRangeException(nameof(permission), permission, null),
            },
            Status = StatusCodes.Status403Forbidden,
        };
    }

    private static ProblemDetails VaultFolderAccessDeniedProblemDetails(RequestedPermission permission)
    {
        return new ProblemDetails {
            Detail = permission switch {
                RequestedPermission.Read => Texts.AccessControlService_VaultFolderAccessDenied_Read_Detail,
                RequestedPermission.Write => Texts.AccessControlService_VaultFolderAccessDenied_Write_Detail,
                _ => throw new ArgumentOutOfRangeException(nameof(permission), permission, null),
            },
            Status = StatusCodes.Status403Forbidden,
        };
    }

    private static ProblemDetails VaultItemAccessDeniedProblemDetails(RequestedPermission permission)
    {
        return new ProblemDetails {
            Detail = permission switch {
                RequestedPermission.Read => Texts.AccessControlService_VaultItemAccessDenied_Read_Detail,
                RequestedPermission.Write => Texts.AccessControlService_VaultItemAccessDenied_Write_Detail,
                _ => throw new ArgumentOutOfRangeException(nameof(permission), permission, null),
            },
            Status = StatusCodes.Status403Forbidden,
        };
    }


    /// <summary>
    /// An empty list means the node is unrestricted. A non-empty list admits only listed IDs, even
    /// when it holds only the dummy ID. Example: [] admits everyone, [dummy] admits nobody,
    /// ["e1","e2"] admits e1 and e2.
    /// </summary>
    private static bool UserCanAccess(
        List<string> authorizedEmployees,
        string employeeId)
    {
        return authorizedEmployees is {Count: 0} || authorizedEmployees.Contains(employeeId);
    }

    private async Task<VaultAccess> GetVaultAccess(string vaultId)
    {
        return await _vaultAccesses.GetOrAdd(vaultId, async _ =>
        {
            // All four queries are queued on one batch and sent in a single round trip by Execute.
            // Their tasks complete only after Execute, so the awaits below must follow it.
            var batch = _session.CreateBatchQuery();
            var vaultTask = batch.Load<Vault>(vaultId);
            // MaybeDeleted makes the query include soft-deleted documents as well as live ones, so
            // checks on deleted folders and items still find an entry.
            var foldersTask = batch.Query<VaultFolder>()
                .Where(f => f.MaybeDeleted() && f.VaultId == vaultId)
                .ToList();
            var itemTask = batch.Query<VaultItem>()
                .Where(i => i.MaybeDeleted() && i.VaultId == vaultId)
                .ToList();
            // Every group is loaded, not just referenced ones, because group IDs are only looked
            // up later during calculation.
            var employeeGroupsTask = batch.Query<EmployeeGroup>()
                .ToList();
            await batch.Execute(default);

            // Load yields null for an unknown ID, which is turned into an exception here.
            var vault = await vaultTask
                        ?? throw new InvalidOperationException($"Vault '{vaultId}' not found.");
            var folders = await foldersTask;
            var items = await itemTask;
            var employeeGroups = await employeeGroupsTask;

            return CalculateVaultAccess(vault, folders, items, employeeGroups);
        });
    }

    /// <summary>
    /// The lists in these records are mutable and owned by each record: HandleSpecialCase appends
    /// to read lists in place after the tree is built.
    /// </summary>
    internal record VaultAccess(
        List<string> ReadEmployees,
        List<string> WriteEmployees,
        List<FolderAccess> AllFolders,
        List<ItemAccess> AllItems);

    internal record FolderAccess(
        string FolderId,
        string? ParentFolderId,
        List<string> ReadEmployees,
        List<string> WriteEmployees);

    internal record ItemAccess(
        string ItemId,
        string FolderId,
        List<string> ReadEmployees,
        List<string> WriteEmployees);

    /// <summary>
    /// A node's own entries replace what it would inherit rather than narrowing it. Example: vault
    /// read [a], and a root folder with a ReadWrite entry for b, gives the folder read [b]. So a
    /// can read the vault but not that folder.
    /// </summary>
    internal static VaultAccess CalculateVaultAccess(
        Vault vault,
        IReadOnlyList<VaultFolder> folders,
        IReadOnlyList<VaultItem> items,
        IReadOnlyList<EmployeeGroup> employeeGroups)
    {
        var folderAccessList = new List<FolderAccess>();
        var itemAccessList = new List<ItemAccess>();

        var (listPermissions, listPermissionsWrite) = CalculateListAccess(vault.AccessControlEntries, employeeGroups);

        // Each FolderAccess is appended before the folder's items and children are processed, so
        // AllFolders ends up in pre-order from each root.
        void ResolveAccess(
            VaultFolder folder,
            List<string> inheritedReadEmployees,
            List<string> inheritedWriteEmployees,
            IReadOnlyCollection<VaultFolder> allFolders,
            IReadOnlyCollection<VaultItem> allItems,
            IReadOnlyList<EmployeeGroup> allEmployeeGroups,
            List<FolderAccess> folderAccessList,
            List<ItemAccess> itemAccessList)
        {
            List<string> readEmployees;
            List<string> writeEmployees;
            if (folder.AccessControlEntries.Count > 0)
            {
                (readEmployees, writeEmployees) = CalculateListAccess(folder.AccessControlEntries, allEmployeeGroups);
            }
            else
            {
                // Copies are required because HandleSpecialCase appends to read lists in place. A
                // shared list would leak those additions to the parent, siblings or the vault.
                readEmployees = inheritedReadEmployees.ToList();
                writeEmployees = inheritedWriteEmployees.ToList();
            }

            folderAccessList.Add(new FolderAccess(folder.Id, folder.ParentFolderId, readEmployees, writeEmployees));

            // Items are matched on VaultFolderId, so an item whose folder is never visited gets no
            // ItemAccess.
            var folderItems = allItems.Where(i => i.VaultFolderId == folder.Id).ToList();
            foreach (var item in folderItems)
            {
                List<string> itemReadEmployees;
                List<string> itemWriteEmployees;
                if (item.AccessControlEntries.Count > 0)
                {
                    (itemReadEmployees, itemWriteEmployees) = CalculateListAccess(item.AccessControlEntries, allEmployeeGroups);
                }
                else
                {
                    // Items without entries inherit the folder's computed lists, copied for the
                    // same in-place mutation reason.
                    itemReadEmployees = readEmployees.ToList();
                    itemWriteEmployees = writeEmployees.ToList();
                }
                itemAccessList.Add(new ItemAccess(item.Id, item.VaultFolderId, itemReadEmployees, itemWriteEmployees));
            }

            var childFolders = allFolders.Where(f => f.ParentFolderId == folder.Id);
            foreach (var childFolder in childFolders)
            {
                ResolveAccess(
                    childFolder, 
                    readEmployees, writeEmployees, 
                    allFolders, allItems, 
                    allEmployeeGroups, 
                    folderAccessList, itemAccessList);
            }
        }

        // A folder whose ParentFolderId names a folder that was not loaded is never reached from
        // any root.
        var rootFolders = folders.Where(f => f.ParentFolderId == null);
        foreach (var rootFolder in rootFolders)
        {
            ResolveAccess(rootFolder, listPermissions, listPermissionsWrite, folders, items, employeeGroups, folderAccessList, itemAccessList);
        }

        var vaultAccess = new VaultAccess(listPermissions, listPermissionsWrite, folderAccessList, itemAccessList);
        // Handle special cases
        HandleSpecialCase(vaultAccess);
        return vaultAccess;
    }

    /// <summary>
    /// No entries yields two empty lists, i.e. unrestricted. One entry can add both a direct
    /// employee and a group's members, and a group ID matching no loaded group adds nothing.
    /// Duplicates are kept, since lookups use Contains. Example: {e1, Read} plus {group [e2,e3],
    /// ReadWrite} gives read [e1,e2,e3] and write [e2,e3]. With only {e1, Read}, write becomes
    /// [dummy], so nobody can write.
    /// </summary>
    internal static (List<string> ReadEmployees, List<string> WriteEmployees) CalculateListAccess(List<AccessControlEntry> accessControlEntries, IReadOnlyList<EmployeeGroup> employeeGroups)
    {
        if (accessControlEntries.Count == 0)
        {
            return ([], []);
        }

        var readEmployees = new List<string>();
        var writeEmployees = new List<string>();
        foreach (var ace in accessControlEntries)
        {
            // Blank or whitespace employee IDs are skipped rather than added as IDs.
            if (!string.IsNullOrWhiteSpace(ace.EmployeeId))
            {
                SetPermissions(ace, [ace.EmployeeId], ref readEmployees, ref writeEmployees);
            }
            if (!string.IsNullOrWhiteSpace(ace.GroupId))
            {
                if (employeeGroups.FirstOrDefault(g => g.Id == ace.GroupId) is { } group)
                {
                    // Empty lists of employee IDs are considered by the calculation to be a "all employee are
                    // allowed" state, so if the group has no employees, we need to add a dummy value.
                    var employeeIds = group.EmployeeIds.Count > 0
                        ? group.EmployeeIds
                        : [DummyEmployeeIdForEmptyGroup];
                    SetPermissions(ace, employeeIds, ref readEmployees, ref writeEmployees);
                }
            }
        }
        // The entries restrict access, so a list that ended up empty must not be read as "all employees are allowed".
        if (readEmployees.Count == 0)
        {
            readEmployees.Add(DummyEmployeeIdForEmptyGroup);
        }
        if (writeEmployees.Count == 0)
        {
            writeEmployees.Add(DummyEmployeeIdForEmptyGroup);
        }
        return (readEmployees, writeEmployees);
    }

    /// <summary>
    /// The ref parameters are only appended to, never reassigned. ReadWrite adds to both lists, so
    /// every write-granted ID from an entry also appears in the read list. Any other permission
    /// value throws NotImplementedException.
    /// </summary>
    private static void SetPermissions(AccessControlEntry entry, IReadOnlyCollection<string> employees, ref List<string> readEmployees, ref List<string> writeEmployees)
    {
        switch (entry.Permission)
        {
            case AccessControlEntryPermission.Read:
                readEmployees.AddRange(employees);
                break;
            case AccessControlEntryPermission.ReadWrite:
                readEmployees.AddRange(employees);
                writeEmployees.AddRange(employees);
                break;
            default:
                throw new NotImplementedException();
        }
    }

    private static void HandleSpecialCase(VaultAccess vaultAccess)
    {
        // Walks from the given folder up to its root, adding the employee to each restricted read
        // list that lacks them, then to the vault. Because the walk starts at the folder passed
        // in, a folder's own write employees are also guaranteed to be in its read list. An ID not
        // found in AllFolders ends the walk without touching the vault.
        void EnsureCanAccessParentFolder(string employeeId, string parentFolderId)
        {
            var parentFolder = vaultAccess.AllFolders.FirstOrDefault(f => f.FolderId == parentFolderId);
            if (parentFolder is null)
            {
                return;
            }
            // An empty list is left alone because UserCanAccess already admits everyone there.
            // Adding one ID would turn "everyone" into "only this employee".
            if (!UserCanAccess(parentFolder.ReadEmployees, employeeId))
            {
                parentFolder.ReadEmployees.Add(employeeId);
            }
            var currentFolder = vaultAccess.AllFolders.First(f => f.FolderId == parentFolderId);
            // The walk recurses one folder per level until a folder without a parent, then
            // finishes at the vault.
            if (currentFolder.ParentFolderId is {} nextParentFolderId)
            {
                EnsureCanAccessParentFolder(employeeId, nextParentFolderId);
            }
            else
            {
                EnsureCanAccessVault(employeeId);
            }
        }

        void EnsureCanAccessVault(string employeeId)
        {
            if (!UserCanAccess(vaultAccess.ReadEmployees, employeeId))
            {
                vaultAccess.ReadEmployees.Add(employeeId);
            }
        }

        // We need to do a second run because the inheritance might change during the first run
        // (reading all permissions first makes the code easier to reason about)
        foreach (var folder in vaultAccess.AllFolders)
        {
            // These lists can be enumerated while the walk appends, because the walk never appends
            // to the list being enumerated. A folder's read employees are already in its own read
            // list, and ancestor lists are separate copies.
            var readEmployees = folder.ReadEmployees;
            var writeEmployees = folder.WriteEmployees;

            foreach (var readEmployee in readEmployees)
            {
                EnsureCanAccessParentFolder(readEmployee, folder.FolderId);
            }
            foreach (var writeEmployee in writeEmployees)
            {
                EnsureCanAccessParentFolder(writeEmployee, folder.FolderId);
            }
        }

        // Item walks start at the item's folder, so an item's employees are added to that folder's
        // read list and up through its ancestors to the vault.
        foreach (var item in vaultAccess.AllItems)
        {
            var readEmployees = item.ReadEmployees;
            var writeEmployees = item.WriteEmployees;

            foreach (var readEmployee in readEmployees)
            {
                EnsureCanAccessParentFolder(readEmployee, item.FolderId);
            }
            foreach (var writeEmployee in writeEmployees)
            {
                EnsureCanAccessParentFolder(writeEmployee, item.FolderId);
            }
        }
    }
}
