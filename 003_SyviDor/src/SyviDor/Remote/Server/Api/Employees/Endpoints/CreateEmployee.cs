namespace SyviDor.Remote.Server.Api.Employees.Endpoints;

/// <summary>
/// Positional record: all four values must be supplied to create a new staff member.
/// </summary>
public record CreateEmployee(string FirstName, string LastName, string Email, string Password);
