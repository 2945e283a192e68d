using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Api.ActionLogs.Endpoints;

/// <summary>
/// ObjectType is nullable, so a log entry may name no object kind.
/// </summary>
public record CreateActionLog(
    string Action,
    string Message,
    ObjectType? ObjectType,
    string ObjectId);
