namespace SyviDor.Remote.Server.Api.Exports.Entities;

public record ExportResult(bool Successful, string Message, DateTimeOffset At)
{
    public static ExportResult Success(string message) => new(true, message, DateTimeOffset.UtcNow);
    public static ExportResult Error(string message) => new(false, message, DateTimeOffset.UtcNow);
}
