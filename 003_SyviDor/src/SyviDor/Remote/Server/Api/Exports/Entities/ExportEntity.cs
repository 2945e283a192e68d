using SyviDor.Remote.Server.Database;

namespace SyviDor.Remote.Server.Api.Exports.Entities;

/// <summary>
/// Base of all export kinds, stored as one Marten subclass hierarchy. (Export.cs beside this file
/// belongs to another program and is kept out of the build.)
/// </summary>
public abstract class Export : BaseEntity
{
    public string Name { get; set; } = string.Empty;
    public bool Paused { get; set; }
    public ExportResult? LatestResult { get; set; }
}
