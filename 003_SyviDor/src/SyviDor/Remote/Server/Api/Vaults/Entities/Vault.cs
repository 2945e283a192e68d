/*
 * Vault document with a name, optional description and access-control entries; Deleted and
 * DeletedAt fulfil ISoftDeleted, which the delete and get endpoints rely on to skip removed
 * vaults.
 */
using SyviDor.Remote.Server.Api.Vaults.Endpoints;
using SyviDor.Remote.Server.Database;
using JasperFx.Metadata;

namespace SyviDor.Remote.Server.Api.Vaults.Entities;

public class Vault : BaseEntity, ISoftDeleted
{
    public string Name { get; set; } = string.Empty;
    public List<AccessControlEntry> AccessControlEntries { get; set; } = new();
    public string? Description { get; set; }
    public bool Deleted { get; set; }
    public DateTimeOffset? DeletedAt { get; set; }
}
