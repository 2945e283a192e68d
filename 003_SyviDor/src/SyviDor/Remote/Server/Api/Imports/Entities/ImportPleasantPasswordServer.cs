namespace SyviDor.Remote.Server.Api.Imports.Entities;

/// <summary>
/// Imports the entries the given employee sees in the credential source; the vault items keep
/// their passwords in the source.
/// </summary>
public class ImportPleasantPasswordServer : Import
{
    public string? VaultId { get; set; }
    public string? CredentialSourceId { get; set; }
    public string? EmployeeId { get; set; }
}
