/*
 * Wraps one access entry for display and resolves its employee or group id to a name through the
 * lists it is given. TryCreate returns null when the id is found in neither list, while Create
 * throws in that case. Only Permission can be edited, and ToModel writes it back together with the
 * original ids.
 */
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using System.IO;

namespace SyviDor.Remote.Client.ViewComponents;

public class AccessControlEntryViewModel : ViewModelBase
{
    private readonly AccessControlEntry _model;

    public static AccessControlEntryViewModel Create(AccessControlEntry entry, IReadOnlyCollection<Employee> allEmployees, IReadOnlyCollection<EmployeeGroup> allEmployeeGroups)
    {
        return TryCreate(entry, allEmployees, allEmployeeGroups) ?? throw new InvalidOperationException();
    }

    public static AccessControlEntryViewModel? TryCreate(AccessControlEntry entry, IReadOnlyCollection<Employee> allEmployees, IReadOnlyCollection<EmployeeGroup> allEmployeeGroups)
    {
        var employee = allEmployees.FirstOrDefault(f => f.Id == entry.EmployeeId);
        var group = allEmployeeGroups.FirstOrDefault(f => f.Id == entry.GroupId);
        if (employee == null && group == null)
        {
            // e.g. in case of deleted employee or group.
            return null;
        }

        return new AccessControlEntryViewModel(entry, employee, group);
    }

    private AccessControlEntryViewModel(AccessControlEntry entry, Employee? employee, EmployeeGroup? employeeGroup)
    {
        _model = entry;

        IsEmployee = entry.EmployeeId != null;
        EmployeeId = entry.EmployeeId;

        IsGroup = entry.GroupId != null;
        GroupId = entry.GroupId;

        // An entry with both ids set is named by its employee's Email, because that case is tested
        // first. A missing match gives an empty Name, and with neither id set the switch throws
        // NotImplementedException.
        Name = entry switch
        {
            { EmployeeId: not null } => employee?.Email,
            { GroupId: not null } => employeeGroup?.Name,
            _ => throw new NotImplementedException()
        } ?? string.Empty;

        // A model with no Permission throws InvalidDataException rather than getting a default.
        Permission = entry.Permission ?? throw new InvalidDataException();
    }


    public bool IsEmployee { get; }

    public string? EmployeeId { get; }

    public bool IsGroup { get; }

    public string? GroupId { get; }

    public string Name { get; }

    public AccessControlEntryPermission Permission
    {
        get => GetValue<AccessControlEntryPermission>();
        set => SetValue(value);
    }

    public AccessControlEntry ToModel()
    {
        return new AccessControlEntry { EmployeeId = _model.EmployeeId, GroupId = _model.GroupId, Permission = Permission };
    }
}
