namespace SyviDor.Remote.Server.Api.Employees.Endpoints.Actions;

public record ChangePassword(string NewPassword);
