using SyviDor.Remote.Server.Api.Exports.Entities;

namespace SyviDor.Remote.Server.Api.Employees.Entities;

/// <summary>
/// Email and names of an employee taken from the last import.
/// </summary>
public record LastImportEmployeeData(string Email, string FirstName, string LastName);
