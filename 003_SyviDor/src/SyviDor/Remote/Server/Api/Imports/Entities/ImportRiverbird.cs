namespace SyviDor.Remote.Server.Api.Imports.Entities;

public class ImportRiverbird : Import
{
    public string? Url { get; set; }
    public string? Username { get; set; }
    public string? EncryptedPassword { get; set; }
    public string? VaultId { get; set; }
    public bool SupremoEnabled { get; set; }
    public bool TeamViewerEnabled { get; set; }
}
