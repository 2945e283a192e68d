using SyviDor.Remote.Server.Api.VaultItems.Endpoints;

namespace SyviDor.Remote.Server.Api.Imports.Endpoints.Actions;

/// <summary>
/// A folder of the client's file import with its subfolders and entries.
/// </summary>
public record ImportOnDemandFolder(string Name, string Description, UpdateRdpCredential? RdpCredential,
    UpdateSshCredential? SshCredential, UpdateWebsiteCredential? WebsiteCredential)
{
    public List<ImportOnDemandFolder> Folders { get; init; } = [];
    public List<ImportOnDemandItem> VaultItems { get; init; } = [];
}
