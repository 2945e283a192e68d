/*
 * Mutable record of one export, saved as a JSON document keyed by Id.
 */
namespace SyviDor.Remote.Server.Api.Exports.Entities;

public class Export
{
    /// <summary>
    /// When null or empty at store time, AssignIdentity fills it with a new ULID string.
    /// </summary>
    public string Id { get; set; } = null!;
    public long? EpisodeNo { get; set; }
    public string PlatformId { get; set; } = null!;
    public string OrgCode { get; set; } = null!;
    public string Filename { get; set; } = null!;
    public long FileSize { get; set; }
    public DateTimeOffset LastWriteTime { get; set; }
    public DateTimeOffset? CreateTime { get; set; }
    public long Chunks { get; set; }
    public long Offset { get; set; }
    public ExportState State { get; set; }
    public DateTimeOffset UpdateTime { get; set; }
}
