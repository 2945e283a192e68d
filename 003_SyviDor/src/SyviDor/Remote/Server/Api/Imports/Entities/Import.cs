using SyviDor.Remote.Server.Database;

namespace SyviDor.Remote.Server.Api.Imports.Entities;

/// <summary>
/// Base of all import kinds, stored as one Marten subclass hierarchy.
/// </summary>
public abstract class Import : BaseEntity
{
    public string Name { get; set; } = string.Empty;
    public bool Paused { get; set; }
    public ImportResult? LatestResult { get; set; }
}
