/*
 * Updates a session log, found by the id in the route, to end the session or to replace its
 * comment. Load runs first and allows the change only for the employee who started the session. It
 * also refuses to end a session a second time. Post then sets the fields the request carries and
 * stores the document.
 */
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.SessionLogs.Entities;
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.SessionLogs.Endpoints;

public static class UpdateSessionLogEndpoint
{
    public static ProblemDetails Load(UpdateSessionLog request, SessionLog sessionLog, ICurrentUserService currentUserService)
    {
        if (sessionLog.EmployeeId != currentUserService.RequiredCurrentUser.Id)
        {
            return new(){ Detail = "Only the employee who started the session can update its log.", Status = 403 };
        }

        // Only an explicit true triggers the check. A false or missing SetEndedAt passes, even on
        // a finished log.
        if (request.SetEndedAt.GetNotNull(out var setEndedAt) && setEndedAt == true)
        {
            if (sessionLog.EndedAt != null)
            {
                return new(){ Detail = "SessionLog has already been completed.", Status = 400 };
            }
        }

        return WolverineContinue.NoProblems;
    }

    [Authorize]
    [WolverinePost("/api/sessionlogs/{id}")]
    [ProducesResponseType<ProblemDetails>(400)]
    public static SessionLog Post(UpdateSessionLog request, [Document(Required = true, MaybeSoftDeleted = false)] SessionLog sessionLog, IDocumentSession session, TimeProvider timeProvider)
    {
        if (request.SetEndedAt.GetNotNull(out var setEndedAt) && setEndedAt == true)
        {
            // The end time comes from the injected TimeProvider, in UTC.
            sessionLog.EndedAt = timeProvider.GetUtcNow();
        }

        // The comment is replaced only when the request carries it; fields the request leaves out
        // keep their stored values.
        if (request.NewComment.Get(out var newComment))
        {
            sessionLog.Comment = newComment;
        }

        // Store only queues the changed document in the Marten session; nothing in this method
        // calls SaveChangesAsync.
        session.Store(sessionLog);

        return sessionLog;
    }
}
