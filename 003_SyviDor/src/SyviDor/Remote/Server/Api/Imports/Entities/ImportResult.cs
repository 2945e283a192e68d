namespace SyviDor.Remote.Server.Api.Imports.Entities;

public record ImportResult(bool Successful, string Message, DateTimeOffset At)
{
    public static ImportResult Success(string message) => new(true, message, DateTimeOffset.UtcNow);
    public static ImportResult Error(string message) => new(false, message, DateTimeOffset.UtcNow);
}
