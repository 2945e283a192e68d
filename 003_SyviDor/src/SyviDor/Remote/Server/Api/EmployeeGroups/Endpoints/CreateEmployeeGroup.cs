namespace SyviDor.Remote.Server.Api.EmployeeGroups.Endpoints;

/// <summary>
/// EmployeeIds may be left out; the group then starts empty.
/// </summary>
public record CreateEmployeeGroup(string Name)
{
    public List<string>? EmployeeIds { get; init; } = [];
}
