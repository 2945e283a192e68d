namespace SyviDor.Remote.Server.Api.SessionLogs.Endpoints;

/// <summary>
/// Request to mark a session log as ended and to replace its comment; SetEndedAt carries a flag,
/// not a time.
/// </summary>
public record UpdateSessionLog(UpdateValue<bool?> SetEndedAt, UpdateValue<string> NewComment);
