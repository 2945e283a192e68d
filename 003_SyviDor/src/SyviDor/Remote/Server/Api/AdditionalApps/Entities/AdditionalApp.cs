/*
 * Holds one additional app: its name, file path and alternative paths, argument template, the
 * connection inputs it takes, an optional icon file id, and the soft-delete flag and time.
 */
using SyviDor.Remote.Server.Database;
using JasperFx.Metadata;

namespace SyviDor.Remote.Server.Api.AdditionalApps.Entities;

public class AdditionalApp : BaseEntity, ISoftDeleted
{
    public string Name { get; set; } = string.Empty;
    public string FilePath { get; set; } = string.Empty;
    public string ArgsTemplate { get; set; } = string.Empty;
    public List<string> AlternativeFilePaths { get; set; } = [];
    public InputConfigurations Inputs { get; set; } = new();
    public string? IconFileId { get; set; }

    public bool Deleted { get; set; }
    public DateTimeOffset? DeletedAt { get; set; }
}
