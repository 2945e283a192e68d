namespace SyviDor.Remote.Server.Api;

/// <summary>
/// Grants one employee or one group a permission; a record, so lists compare by value.
/// </summary>
public record AccessControlEntry(string? EmployeeId, string? GroupId, AccessControlEntryPermission Permission);
