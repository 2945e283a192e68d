using System.CodeDom.Compiler;
using Microsoft.AspNetCore.Routing;

namespace Internal.Generated.WolverineHandlers;

// START: POST_api_sessionlogs_id
[GeneratedCode("JasperFx", "1.0.0")]
public sealed class POST_api_sessionlogs_id : Wolverine.Http.HttpHandler
{
    private readonly Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
    private readonly Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
    private readonly Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;

    private readonly System.TimeProvider _timeProvider;
    private readonly SyviDor.Remote.Server.Api.Auth.ICurrentUserService _currentUserService;

    private readonly Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

    public POST_api_sessionlogs_id(Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, Wolverine.Runtime.IWolverineRuntime wolverineRuntime, System.TimeProvider timeProvider, SyviDor.Remote.Server.Api.Auth.ICurrentUserService currentUserService, Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
    {
        _wolverineHttpOptions = wolverineHttpOptions;
        _outboxedSessionFactory = outboxedSessionFactory;
        _wolverineRuntime = wolverineRuntime;
        _timeProvider = timeProvider;
        _currentUserService = currentUserService;
        _optionsMonitor = optionsMonitor;
    }



    public override async System.Threading.Tasks.Task Handle(Microsoft.AspNetCore.Http.HttpContext httpContext)
    {
        // Route Arguments
        var routing_Id = httpContext.GetRouteValue("Id") as string;
        if (routing_Id  == null) {
            httpContext.Response.StatusCode = 404;
            return;
        }

        // Building the MessageContext and DocumentSessions are assumed to be synchronous here.
        var messageContext = new Wolverine.Runtime.MessageContext(_wolverineRuntime);
        var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
        try
        {
        var sessionLog = await documentSession.LoadAsync<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog>(routing_Id, httpContext.RequestAborted).ConfigureAwait(false);

            SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);
            var (request, request_continuation) = await ReadJsonAsync<SyviDor.Remote.Server.Api.SessionLogs.Endpoints.UpdateSessionLog>(httpContext);
            if (request_continuation == Wolverine.HandlerContinuation.Stop) return;

            var metadata = sessionLog == null ? null : await documentSession.MetadataForAsync(sessionLog).ConfigureAwait(false);
            if (metadata?.Deleted == true)
            {
                sessionLog = null;
            }

            if (sessionLog == null) {
                httpContext.Response.StatusCode = 404;
                return;
            }

            // Validate
            var problemDetails = SyviDor.Remote.Server.Api.SessionLogs.Endpoints.UpdateSessionLogEndpoint.Load(
                request,sessionLog,_currentUserService
            );

            // Evaluate whether or not the execution should be stopped based on the ProblemDetails value
            if (problemDetails != Wolverine.Http.WolverineContinue.NoProblems)
            {
                await WriteProblems(problemDetails, httpContext).ConfigureAwait(false);
                return;
            }

            
            // The actual HTTP request handler execution
            var sessionLog_response = SyviDor.Remote.Server.Api.SessionLogs.Endpoints.UpdateSessionLogEndpoint.Post(request, sessionLog, documentSession,_timeProvider);

            // Save any outstanding changes on documentSession

            await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);

            // Have to flush outgoing messages just in case Marten did listener integration
            await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);

            
            // Writing the response body to JSON because this was the first 'return variable' in the method signature
            await WriteJsonAsync(httpContext, sessionLog_response);
        }
        finally
        {
            if (documentSession != null) await documentSession.DisposeAsync();
        }
    }

}

// END: POST_api_sessionlogs_id
