/*
 * Returns every additional app as JSON. A request-scoped MessageContext and the outboxed Marten
 * session opened on it are passed to GetAdditionalAppsEndpoint.Get. After that call, the handler
 * saves the session, flushes outgoing messages and writes the result. The finally block disposes
 * the session even if a step throws.
 */
namespace Internal.Generated.WolverineHandlers
{
    // START: GET_api_additionalapps
    [global::System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class GET_api_additionalapps : global::Wolverine.Http.HttpHandler
    {
        private readonly global::Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        private readonly global::Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
        private readonly global::Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
        private readonly global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

        public GET_api_additionalapps(global::Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, global::Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, global::Wolverine.Runtime.IWolverineRuntime wolverineRuntime, global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _outboxedSessionFactory = outboxedSessionFactory;
            _wolverineRuntime = wolverineRuntime;
            _optionsMonitor = optionsMonitor;
        }



        public override async global::System.Threading.Tasks.Task Handle(global::Microsoft.AspNetCore.Http.HttpContext httpContext)
        {
            // Created per request so that messages queued through the session are flushed only for
            // this request.
            var messageContext = new global::Wolverine.Runtime.MessageContext(_wolverineRuntime);
            var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
            try
            {

                // Runs before any query, so anything it does to the request or response happens
                // before the endpoint sees the session.
                global::SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);

                // Aborting the request cancels the query through RequestAborted.
                var outputValue = await global::SyviDor.Remote.Server.Api.AdditionalApps.Endpoints.GetAdditionalAppsEndpoint.Get(documentSession, httpContext.RequestAborted).ConfigureAwait(false);

                // THIS IS TRANSACTIONAL MIDDLEWARE
                await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);

                // Flush outgoing messages
                await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);


                // Writing the response body to JSON because this was the first 'return' variable in the method signature
                await WriteJsonAsync(httpContext, (global::System.Collections.Generic.IReadOnlyCollection<global::SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp>)outputValue);
            }
            finally
            {
                // Disposal happens on both the success path and the exception path, so the
                // session's database resources are released either way.
                if (documentSession != null)
                {
                    await ((global::System.IAsyncDisposable)documentSession).DisposeAsync();
                }
            }
        }
    }
}
// END: GET_api_additionalapps
