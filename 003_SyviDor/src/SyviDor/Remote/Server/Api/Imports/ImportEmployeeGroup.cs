using SyviDor.Remote.Server.Api.EmployeeGroups.Entities;

namespace SyviDor.Remote.Server.Api.Imports;

public record ImportEmployeeGroup(string Name, string ExternalId, List<string> MemberEmails)
{
    /// <summary>
    /// Drops ExternalId; duplicate e-mails count separately, and a null list throws.
    /// </summary>
    public LastImportEmployeeGroupData ToLastImportEmployeeGroupData() =>
        new(Name, MemberEmails.Count);
}
