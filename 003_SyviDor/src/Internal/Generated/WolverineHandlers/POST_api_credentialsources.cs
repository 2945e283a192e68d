/*
 * Creates a credential source. After the user-agent middleware and the JSON body read,
 * CreateCredentialSourceEndpoint.Post builds a CreationResponse using the outboxed document
 * session. HTTP metadata from that response is applied, the session is saved, held messages are
 * flushed, and only then is the response written as JSON.
 */
namespace Internal.Generated.WolverineHandlers
{
    // START: POST_api_credentialsources
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class POST_api_credentialsources : global::Wolverine.Http.HttpHandler
    {
        private readonly global::Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        private readonly global::Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
        private readonly global::Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
        private readonly global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

        public POST_api_credentialsources(global::Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, global::Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, global::Wolverine.Runtime.IWolverineRuntime wolverineRuntime, global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _outboxedSessionFactory = outboxedSessionFactory;
            _wolverineRuntime = wolverineRuntime;
            _optionsMonitor = optionsMonitor;
        }



        public override async global::System.Threading.Tasks.Task Handle(global::Microsoft.AspNetCore.Http.HttpContext httpContext)
        {
            var messageContext = new global::Wolverine.Runtime.MessageContext(_wolverineRuntime);
            // Post receives this session, and whatever it registers there is persisted only by the
            // SaveChangesAsync below; it is not committed if the request returns earlier.
            await using var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
            global::SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);
            (var request, var jsonContinue) = await ReadJsonAsync<global::SyviDor.Remote.Server.Api.CredentialSources.Endpoints.CreateCredentialSource>(httpContext);
            // A Stop from the body read ends the request before Post, so no session work starts.
            if (jsonContinue == global::Wolverine.HandlerContinuation.Stop) return;

            // Post is synchronous, and its CreationResponse carries the new CredentialSource, as
            // the type named below shows.
            var creationResponse_response = global::SyviDor.Remote.Server.Api.CredentialSources.Endpoints.CreateCredentialSourceEndpoint.Post(request, documentSession);
            // Apply HTTP metadata to the CreationResponse
            ApplyHttpAware(creationResponse_response, httpContext);
            // Save state if changed
            await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);
            // Runs after the save, and ApplyHttpAware has already run, so the status and headers
            // are set before WriteJsonAsync starts the body.
            await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);

            // Commit the unit of work
            // Wolverine.Http.CreationResponse<SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource>
            await WriteJsonAsync(httpContext, creationResponse_response);
        }

    }

    // END: POST_api_credentialsources
}
