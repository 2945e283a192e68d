using System.ComponentModel.DataAnnotations;
using SyviDor.Remote.Server.Api.VaultItems.Entities;

namespace SyviDor.Remote.Server.Api.VaultItems.Endpoints;

/// <summary>
/// Positional fields must be supplied at construction; the properties below are optional and stay
/// null unless set.
/// </summary>
public record CreateVaultItem(
    VaultItemType Type,
    string Name,
    string? Description,
    string VaultId,
    string VaultFolderId
)
{
    public string? Host { get; set; }
    public string? Domain { get; set; }
    public string? Password { get; set; }
    public string? Username { get; set; }
    public string? FileBrowserAccountName { get; set; }
    /// <summary>
    /// Nullable so an omitted port differs from zero.
    /// </summary>
    public int? Port { get; set; }
    public string? Url { get; set; }
    public string? TeamViewerID { get; set; }
    public string? SupremoID { get; set; }
    public string? AdditionalAppId { get; set; }
}
