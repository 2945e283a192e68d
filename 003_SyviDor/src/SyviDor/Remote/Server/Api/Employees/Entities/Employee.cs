/*
 * Holds a staff account's name, email, password hash and permission flags, along with soft-delete
 * state and fields linking it to an import. EmployeeRights groups the nine permission flags. A new
 * employee starts with every flag false, and AdminUser builds the set with all of them on.
 */
using JasperFx.Metadata;
using SyviDor.Remote.Server.Database;

namespace SyviDor.Remote.Server.Api.Employees.Entities;

public class Employee : BaseEntity, ISoftDeleted
{
    public string FirstName { get; set; } = string.Empty;

    public string LastName { get; set; } = string.Empty;

    public string Email { get; set; } = string.Empty;

    public string PasswordHash { get; set; } = string.Empty;

    public EmployeeRights Rights { get; set; } = new();

    public bool AlwaysAllowPasswordLogin { get; set; }

    /// <summary>
    /// Deleted and DeletedAt satisfy ISoftDeleted, marking an employee as removed rather than
    /// erasing the record.
    /// </summary>
    public bool Deleted { get; set; }

    public DateTimeOffset? DeletedAt { get; set; }

    public string? ImportId { get; set; }

    public string? ImportExternalId { get; set; }

    public LastImportEmployeeData? ImportData { get; set; }
}

public class EmployeeRights
{
    public bool EmployeeManagement { get; set; }

    public bool Imports { get; set; }

    public bool CredentialSources { get; set; }

    public bool ServerAdministration { get; set; }

    public bool AccessPasswords { get; set; }

    public bool ActionLogs { get; set; }

    public bool EmployeeGroupManagement { get; set; }

    public bool AdditionalAppManagement { get; set; }

    public bool Exports { get; set; }

    public static EmployeeRights AdminUser()
    {
        return new()
        {
            EmployeeManagement = true,
            Imports = true,
            CredentialSources = true,
            ServerAdministration = true,
            AccessPasswords = true,
            ActionLogs = true,
            EmployeeGroupManagement = true,
            AdditionalAppManagement = true,
            Exports = true
        };
    }
}
