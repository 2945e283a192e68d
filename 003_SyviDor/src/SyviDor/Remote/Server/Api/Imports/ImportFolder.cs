using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Endpoints;

namespace SyviDor.Remote.Server.Api.Imports;

/// <summary>
/// Node of the imported tree: Folders nests subfolders to any depth, and VaultItems holds the
/// entries in this folder.
/// </summary>
public record ImportFolder(string Name, string Description, string ExternalId,
    List<ImportFolder> Folders, List<ImportItem> VaultItems)
{
    /// <summary>
    /// if import type is RDP, then the RdpCredential will be set with those credentials
    /// </summary>
    public UpdateRdpCredential? RdpCredential { get; set; }
    /// <summary>
    /// if import type is Ssh, then the SshCredential will be set with those credentials
    /// </summary>
    public UpdateSshCredential? SshCredential { get; set; }
    /// <summary>
    /// if import type is Website, then the WebsiteCredential will be set with those credentials
    /// </summary>
    public UpdateWebsiteCredential? WebsiteCredential { get; set; }

    public LastImportFolderData ToLastImportFolderData(VaultFolder? parentFolder)
    {
        // A null parent gives a null ParentFolderId. Only the name and description are kept;
        // children and credentials are dropped.
        return new LastImportFolderData(parentFolder?.Id, Name, Description);
    }
}
