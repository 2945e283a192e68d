using System.CodeDom.Compiler;

namespace Internal.Generated.WolverineHandlers;

// START: POST_api_sessionlogs
[GeneratedCode("JasperFx", "1.0.0")]
public sealed class POST_api_sessionlogs : Wolverine.Http.HttpHandler
{
    private readonly Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
    private readonly SyviDor.Remote.Server.Api.Auth.ICurrentUserService _currentUserService;
    private readonly Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
    private readonly Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;

    private readonly System.TimeProvider _timeProvider;

    private readonly Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

    public POST_api_sessionlogs(Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, SyviDor.Remote.Server.Api.Auth.ICurrentUserService currentUserService, Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, Wolverine.Runtime.IWolverineRuntime wolverineRuntime, System.TimeProvider timeProvider, Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
    {
        _wolverineHttpOptions = wolverineHttpOptions;
        _currentUserService = currentUserService;
        _outboxedSessionFactory = outboxedSessionFactory;
        _wolverineRuntime = wolverineRuntime;
        _timeProvider = timeProvider;
        _optionsMonitor = optionsMonitor;
    }



    public override async System.Threading.Tasks.Task Handle(Microsoft.AspNetCore.Http.HttpContext httpContext)
    {
        // Building the MessageContext and DocumentSessions are assumed to be synchronous here.
        var messageContext = new Wolverine.Runtime.MessageContext(_wolverineRuntime);
        var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
        try
        {
            var accessControlService = new SyviDor.Remote.Server.Services.AccessControlService(documentSession, _currentUserService);

            SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);
            var (request, request_continuation) = await ReadJsonAsync<SyviDor.Remote.Server.Api.SessionLogs.Endpoints.CreateSessionLog>(httpContext);
            if (request_continuation == Wolverine.HandlerContinuation.Stop) return;

            // Validate
            var problemDetails = await SyviDor.Remote.Server.Api.SessionLogs.Endpoints.CreateSessionLogEndpoint.Load(
                request,documentSession,accessControlService,httpContext.RequestAborted
            ).ConfigureAwait(false);

            // Evaluate whether or not the execution should be stopped based on the ProblemDetails value
            if (problemDetails != Wolverine.Http.WolverineContinue.NoProblems)
            {
                await WriteProblems(problemDetails, httpContext).ConfigureAwait(false);
                return;
            }

            
            // The actual HTTP request handler execution
            var creationResponse_response = SyviDor.Remote.Server.Api.SessionLogs.Endpoints.CreateSessionLogEndpoint.Post(request, documentSession,_timeProvider, _currentUserService);

            // Apply HTTP Metadata to the IWolverineHttpResponse type
            ApplyHttpAware(creationResponse_response,httpContext);

            // Save any outstanding changes on documentSession

            await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);

            // Have to flush outgoing messages just in case Marten did listener integration
            await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);

            
            // Writing the response body to JSON because this was the first 'return variable' in the method signature
            await WriteJsonAsync(httpContext, creationResponse_response);
        }
        finally
        {
            if (documentSession != null) await documentSession.DisposeAsync();
        }
    }

}

// END: POST_api_sessionlogs
