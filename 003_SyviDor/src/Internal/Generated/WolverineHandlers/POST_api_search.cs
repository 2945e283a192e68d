using System.CodeDom.Compiler;

namespace Internal.Generated.WolverineHandlers;

// START: POST_api_search
[GeneratedCode("JasperFx", "1.0.0")]
public sealed class POST_api_search : Wolverine.Http.HttpHandler
{
    private readonly Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
    private readonly SyviDor.Remote.Server.Api.Auth.ICurrentUserService _currentUserService;
    private readonly Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
    private readonly Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
    private readonly Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

    public POST_api_search(Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, SyviDor.Remote.Server.Api.Auth.ICurrentUserService currentUserService, Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, Wolverine.Runtime.IWolverineRuntime wolverineRuntime, Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
    {
        _wolverineHttpOptions = wolverineHttpOptions;
        _currentUserService = currentUserService;
        _outboxedSessionFactory = outboxedSessionFactory;
        _wolverineRuntime = wolverineRuntime;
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
            var (request, request_continuation) = await ReadJsonAsync<SyviDor.Remote.Server.Api.Searching.Endpoints.Search>(httpContext);
            if (request_continuation == Wolverine.HandlerContinuation.Stop) return;

            // The actual HTTP request handler execution
            var searchItemList_response = await SyviDor.Remote.Server.Api.Searching.Endpoints.SearchEndpoint.Post(request, documentSession, accessControlService, _currentUserService).ConfigureAwait(false);

            // Save any outstanding changes on documentSession

            await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);

            // Have to flush outgoing messages just in case Marten did listener integration
            await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);

            
            // Writing the response body to JSON because this was the first 'return variable' in the method signature
            await WriteJsonAsync(httpContext, searchItemList_response);
        }
        finally
        {
            if (documentSession != null) await documentSession.DisposeAsync();
        }
    }

}

// END: POST_api_search
