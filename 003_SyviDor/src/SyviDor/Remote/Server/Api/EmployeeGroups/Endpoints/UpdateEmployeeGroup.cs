/*
 * Record pairing an update value for a group's name with one for its list of employee ids.
 */
namespace SyviDor.Remote.Server.Api.EmployeeGroups.Endpoints;

public record UpdateEmployeeGroup(UpdateValue<string> NewName, UpdateValue<List<string>> NewEmployeeIds);
