namespace SyviDor.Remote.Server.Api.Exports.Entities;

public record TanssEmployeeAssignment(string EmployeeId, int TanssEmployeeId);
