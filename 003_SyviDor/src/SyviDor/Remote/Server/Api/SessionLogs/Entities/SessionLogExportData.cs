namespace SyviDor.Remote.Server.Api.SessionLogs.Entities;

/// <summary>
/// Record equality covers all three values, so a different ExportedLastModified makes exports
/// unequal.
/// </summary>
public record SessionLogExportData(string ExportId, string ExternalId, DateTimeOffset ExportedLastModified);
