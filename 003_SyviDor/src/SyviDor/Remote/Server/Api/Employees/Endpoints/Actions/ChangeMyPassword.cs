namespace SyviDor.Remote.Server.Api.Employees.Endpoints.Actions;

public record ChangeMyPassword(string OldPassword, string NewPassword);
