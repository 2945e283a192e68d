using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Endpoints;
using SyviDor.Remote.Server.Api.VaultItems.Entities;

namespace SyviDor.Remote.Server.Api.Imports;

/// <summary>
/// One record serves every item type, and Type decides which of the optional properties below are
/// expected to be set.
/// </summary>
public record ImportItem(VaultItemType Type, string ExternalId, string Name, string Description)
{
    /// <summary>
    /// is set only when Type is an Ssh Vault item Type
    /// </summary>
    public string? Host { get; set; }
    /// <summary>
    /// is set only when Type is an Ssh Vault item Type
    /// </summary>
    public int? Port { get; set; }
    /// <summary>
    /// is set only when Type is a Website Vault item Type
    /// </summary>
    public string? Url { get; set; }
    /// <summary>
    /// is set only when Type is a Supremo Vault item Type
    /// </summary>
    public string? SupremoId { get; set; }
    /// <summary>
    /// is set only when Type is a TeamViewer Vault item Type
    /// </summary>
    public string? TeamViewerId { get; set; }
    /// <summary>
    /// is set when Type is a Rdp Vault item Type, with Username and PasswordEncrypted fields
    /// </summary>
    public UpdateRdpCredential? RdpCredential { get; set; }
    /// <summary>
    /// is set when Type is a Ssh Vault item Type, with Username and PasswordEncrypted fields
    /// </summary>
    public UpdateSshCredential? SshCredential { get; set; }
    /// <summary>
    /// is set when Type is a Website Vault item Type, with Username and PasswordEncrypted fields
    /// </summary>
    public UpdateWebsiteCredential? WebsiteCredential { get; set; }
    /// <summary>
    /// is set when Type is a Supremo Vault item Type, with Username and PasswordEncrypted fields
    /// </summary>
    public UpdateSupremoCredential? SupremoCredential { get; set; }
    /// <summary>
    /// is set when Type is a TeamViewer Vault item Type, with Username and PasswordEncrypted fields
    /// </summary>
    public UpdateTeamViewerCredential? TeamViewerCredential { get; set; }

    /// <summary>
    /// Unlike the folder version, the parent is required here; passing null throws
    /// NullReferenceException when Id is read.
    /// </summary>
    public LastImportItemData ToLastImportItemData(VaultFolder parentFolder)
    {
        // The summary keeps only connection details. Credentials, Type and ExternalId are not
        // carried over.
        return new LastImportItemData(parentFolder.Id, Name, Description,
            Host, Port, Url, SupremoId, TeamViewerId);
    }
}
