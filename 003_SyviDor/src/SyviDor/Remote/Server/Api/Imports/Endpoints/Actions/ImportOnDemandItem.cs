using SyviDor.Remote.Server.Api.VaultItems.Endpoints;
using SyviDor.Remote.Server.Api.VaultItems.Entities;

namespace SyviDor.Remote.Server.Api.Imports.Endpoints.Actions;

public record ImportOnDemandItem(VaultItemType Type, string Name, string Description, string? Host, int? Port,
    string? Url, UpdateRdpCredential? RdpCredential, UpdateSshCredential? SshCredential,
    UpdateWebsiteCredential? WebsiteCredential);
