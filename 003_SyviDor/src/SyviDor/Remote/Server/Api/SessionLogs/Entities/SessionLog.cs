/*
 * Marten document for one work session of an employee, with start and optional end times, an
 * optional vault item, a comment and export entries.
 */
using SyviDor.Remote.Server.Database;

namespace SyviDor.Remote.Server.Api.SessionLogs.Entities;

public class SessionLog : BaseEntity
{
    public DateTimeOffset StartedAt { get; set; }
    public DateTimeOffset? EndedAt { get; set; }
    public string? EmployeeId { get; set; }
    public string? VaultItemId { get; set; }
    public string? Comment { get; set; }
    public DateTimeOffset LastModified { get; set; }
    public List<SessionLogExportData> ExportData { get; set; } = [];
}
