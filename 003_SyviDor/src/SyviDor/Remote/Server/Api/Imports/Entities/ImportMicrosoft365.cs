namespace SyviDor.Remote.Server.Api.Imports.Entities;

public class ImportMicrosoft365 : Import
{
    public string? TenantId { get; set; }
    public string? ClientId { get; set; }
    public string? EncryptedClientSecret { get; set; }
    public string? CertificateFileId { get; set; }
    public string? CertificateFileName { get; set; }
    public bool ImportUsers { get; set; }
    public bool ImportGroups { get; set; }
}
