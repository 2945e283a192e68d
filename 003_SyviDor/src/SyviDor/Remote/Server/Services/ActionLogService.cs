using SyviDor.Remote.Server.Api;
using SyviDor.Remote.Server.Api.ActionLogs.Entities;
using SyviDor.Remote.Server.Api.Auth;
using Marten;
using Microsoft.Extensions.Logging;

namespace SyviDor.Remote.Server.Services;

public class ActionLogService(
    ICurrentUserService currentUserService,
    IDocumentSession documentSession,
    IObjectRefService objectRefService,
    TimeProvider timeProvider,
    ILogger<ActionLogService> logger
) : IActionLogService
{
    public async Task<ActionLog> CreateLog(string action, string message, ObjectType? objectType, string objectId)
    {
        // The reference may come back null, and the log is then stored without one.
        var objectRef = await objectRefService.TryResolveObjectRef(objectType, objectId);
        return CreateLog(action, message, objectRef);
    }

    public ActionLog CreateLog(string action, string message, ObjectRef? objectRef)
    {
        var user = currentUserService.CurrentUser;

        var log = new ActionLog()
        {
            CreatedAt = timeProvider.GetUtcNow(),
            EmployeeId = user?.Id,
            Action = action,
            Description = message,
            ObjectRef = objectRef
        };
        
        logger.LogInformation("{Action}: {Message} by {User}", action, message, user);
        // Store only queues the log in the session; it is written when the caller saves the
        // session's changes.
        documentSession.Store(log);
        return log;
    }
}
