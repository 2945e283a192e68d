namespace SyviDor.Remote.Server.Api.Employees.Endpoints;

/// <summary>
/// Every field is an UpdateValue, so leaving a value unchanged differs from setting it.
/// </summary>
public record UpdateEmployee(
    UpdateValue<string> NewFirstName,
    UpdateValue<string> NewLastName,
    UpdateValue<string> NewEmail,
    UpdateValue<bool?> NewAlwaysAllowPasswordLogin,
    UpdateEmployeeRights Rights);

/// <summary>
/// Each permission is set or left unchanged independently of the others.
/// </summary>
public record UpdateEmployeeRights(
    UpdateValue<bool?> NewEmployeeManagement,
    UpdateValue<bool?> NewImports,
    UpdateValue<bool?> NewCredentialSources,
    UpdateValue<bool?> NewServerAdministration,
    UpdateValue<bool?> NewAccessPasswords,
    UpdateValue<bool?> NewActionLogs,
    UpdateValue<bool?> NewEmployeeGroupManagement,
    UpdateValue<bool?> NewAdditionalAppManagement,
    UpdateValue<bool?> NewExports);
