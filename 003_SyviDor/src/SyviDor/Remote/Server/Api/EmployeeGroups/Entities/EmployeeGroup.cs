using JasperFx.Metadata;
using SyviDor.Remote.Server.Database;

namespace SyviDor.Remote.Server.Api.EmployeeGroups.Entities;

/// <summary>
/// ISoftDeleted makes Marten deletes set Deleted and DeletedAt instead of removing the document.
/// </summary>
public class EmployeeGroup : BaseEntity, ISoftDeleted
{
    public bool Deleted { get; set; }

    public DateTimeOffset? DeletedAt { get; set; }

    public string Name { get; set; } = string.Empty;

    public List<string> EmployeeIds { get; set; } = [];
    
    public string? ImportId { get; set; }
    
    public string? ImportExternalId { get; set; }
    
    public LastImportEmployeeGroupData? ImportData { get; set; }
}
