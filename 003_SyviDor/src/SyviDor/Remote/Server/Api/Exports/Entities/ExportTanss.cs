namespace SyviDor.Remote.Server.Api.Exports.Entities;

/// <summary>
/// Sends ended sessions to TANSS as remote-support records, for employees mapped to a TANSS
/// employee.
/// </summary>
public class ExportTanss : Export
{
    public string? TanssUrl { get; set; }
    public string? EncryptedApiToken { get; set; }
    public List<TanssEmployeeAssignment> EmployeeAssignments { get; set; } = [];
}
