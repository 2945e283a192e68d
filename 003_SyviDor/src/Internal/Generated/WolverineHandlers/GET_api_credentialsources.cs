/*
 * Returns every credential source as JSON. Each request gets a new MessageContext and an outboxed
 * Marten session opened on it, and the session is passed to GetCredentialSourcesEndpoint.Get. The
 * handler then saves the session, flushes outgoing messages in that order, and writes the list.
 * The session is disposed in finally whether the request succeeds or throws.
 */
namespace Internal.Generated.WolverineHandlers
{
    // START: GET_api_credentialsources
    [global::System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class GET_api_credentialsources : global::Wolverine.Http.HttpHandler
    {
        private readonly global::Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        private readonly global::Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
        private readonly global::Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
        private readonly global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

        public GET_api_credentialsources(global::Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, global::Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, global::Wolverine.Runtime.IWolverineRuntime wolverineRuntime, global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _outboxedSessionFactory = outboxedSessionFactory;
            _wolverineRuntime = wolverineRuntime;
            _optionsMonitor = optionsMonitor;
        }



        public override async global::System.Threading.Tasks.Task Handle(global::Microsoft.AspNetCore.Http.HttpContext httpContext)
        {
            // Per-request context, so messages queued through this session are kept apart from
            // those of other requests.
            var messageContext = new global::Wolverine.Runtime.MessageContext(_wolverineRuntime);
            var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
            try
            {

                // Runs before the query, so it acts on the request before any data is read.
                global::SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);

                // Aborting the client request cancels the query through RequestAborted.
                var outputValue = await global::SyviDor.Remote.Server.Api.CredentialSources.Endpoints.GetCredentialSourcesEndpoint.Get(documentSession, httpContext.RequestAborted).ConfigureAwait(false);

                // THIS IS TRANSACTIONAL MIDDLEWARE
                await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);

                // Flush outgoing messages
                await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);


                // Writing the response body to JSON because this was the first 'return' variable in the method signature
                await WriteJsonAsync(httpContext, (global::System.Collections.Generic.IReadOnlyList<global::SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource>)outputValue);
            }
            finally
            {
                // Runs on every path out of the try, including exceptions.
                if (documentSession != null)
                {
                    await ((global::System.IAsyncDisposable)documentSession).DisposeAsync();
                }
            }
        }
    }
}
// END: GET_api_credentialsources
