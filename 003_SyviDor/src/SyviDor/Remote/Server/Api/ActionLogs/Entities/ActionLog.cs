/*
 * Describes one stored action log entry: its creation time, the action and its description, and
 * optionally the employee and a referenced object.
 */
using SyviDor.Remote.Server.Database;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Api.ActionLogs.Entities;

public class ActionLog : BaseEntity
{
	public DateTimeOffset CreatedAt { get; set; }

	public string Action { get; set; } = string.Empty;

	public string Description { get; set; } = string.Empty;

	public string? EmployeeId { get; set; }

	public ObjectRef? ObjectRef { get; set; }

}
