namespace SyviDor.Remote.Server.Api.EmployeeGroups.Entities;

/// <summary>
/// Name and member count of a group taken from the last import.
/// </summary>
public record LastImportEmployeeGroupData(string Name, int MemberCount);
