/*
 * Stored Marten document for one folder inside a vault. ParentFolderId links it into a tree within
 * the vault. It holds a shared credential per connection type alongside per-employee lists, an RDP
 * gateway, access control entries, an optional icon file id and import tracking fields. The folder
 * implements ISoftDeleted, so deletion sets Deleted and DeletedAt instead of removing the record.
 */
using JasperFx.Metadata;
using SyviDor.Remote.Server.Api.Imports;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Database;

namespace SyviDor.Remote.Server.Api.VaultFolders.Entities;

public class VaultFolder : BaseEntity, ISoftDeleted
{
    public string VaultId { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// Null means the folder sits directly under the vault, as the create endpoint sets it.
    /// </summary>
    public string? ParentFolderId { get; set; }
    public string? Description { get; set; }
    public RdpCredential RdpCredential { get; set; } = new();
    public List<EmployeeRdpCredential> PersonalRdpCredentials { get; set; } = [];
    public SshCredential SshCredential { get; set; } = new();
    public List<EmployeeSshCredential> PersonalSshCredentials { get; set; } = [];
    public WebsiteCredential WebsiteCredential { get; set; } = new();
    public List<EmployeeWebsiteCredential> PersonalWebsiteCredentials { get; set; } = [];
    public VncCredential VncCredential { get; set; } = new();
    public List<EmployeeVncCredential> PersonalVncCredentials { get; set; } = [];
    public FileBrowserCredential FileBrowserCredential { get; set; } = new();
    public List<EmployeeFileBrowserCredential> PersonalFileBrowserCredentials { get; set; } = [];
    public RdpGateway RdpGateway { get; set; } = new();
    public List<AccessControlEntry> AccessControlEntries { get; set; } = [];
    /// <summary>
    /// The create and list endpoints treat a true value here, or on the vault, as not found.
    /// </summary>
    public bool Deleted { get; set; }
    public DateTimeOffset? DeletedAt { get; set; } = null;
    public string? IconFileId { get; set; } = null;
    public string? ImportId { get; set; }
    public string? ImportExternalId { get; set; }
    public LastImportFolderData? ImportData { get; set; }
    /// <summary>
    /// Nullable, so older documents may lack it. New folders are created with false.
    /// </summary>
    public bool? IsGroupable { get; set; }
}
