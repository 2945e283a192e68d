/*
 * Updates one credential source. It reads the JSON body first, then takes the Id route value and
 * loads the matching CredentialSource from the outboxed session, answering 404 with an empty body
 * when either is missing. UpdateCredentialSourceEndpoint.Post gets the request, the loaded entity,
 * the session and the persisted crypto service. Its returned entity is written as JSON after the
 * session is saved and held messages are flushed.
 */
namespace Internal.Generated.WolverineHandlers
{
    // START: POST_api_credentialsources_id
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class POST_api_credentialsources_id : global::Wolverine.Http.HttpHandler
    {
        private readonly global::Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        private readonly global::Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
        private readonly global::Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
        /// <summary>
        /// Forwarded to the update endpoint; the handler never calls it itself.
        /// </summary>
        private readonly global::SyviDor.Remote.Server.Services.IPersistedCryptoService _persistedCryptoService;
        private readonly global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

        public POST_api_credentialsources_id(global::Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, global::Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, global::Wolverine.Runtime.IWolverineRuntime wolverineRuntime, global::SyviDor.Remote.Server.Services.IPersistedCryptoService persistedCryptoService, global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _outboxedSessionFactory = outboxedSessionFactory;
            _wolverineRuntime = wolverineRuntime;
            _persistedCryptoService = persistedCryptoService;
            _optionsMonitor = optionsMonitor;
        }



        public override async global::System.Threading.Tasks.Task Handle(global::Microsoft.AspNetCore.Http.HttpContext httpContext)
        {
            var messageContext = new global::Wolverine.Runtime.MessageContext(_wolverineRuntime);
            await using var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
            global::SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);
            (var request, var jsonContinue) = await ReadJsonAsync<global::SyviDor.Remote.Server.Api.CredentialSources.Endpoints.UpdateCredentialSource>(httpContext);
            // The body is read before the id is checked, so an unreadable body stops the request
            // even for an id that does not exist.
            if (jsonContinue == global::Wolverine.HandlerContinuation.Stop) return;

            // The indexer returns null when the route has no Id entry, and the next check turns
            // that into a 404.
            string id = (string)httpContext.Request.RouteValues["Id"];
            if (id == null)
            {
                httpContext.Response.StatusCode = 404;
                
                return;
            }
            
            // For example, an Id of "abc" with no stored CredentialSource under that key makes
            // LoadAsync return null, and the request ends in 404 before Post runs.
            var credentialSource = await documentSession.LoadAsync<global::SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource>(id, httpContext.RequestAborted).ConfigureAwait(false);
            if (credentialSource == null)
            {
                httpContext.Response.StatusCode = 404;
                
                return;
            }
            
            var credentialSource_response = global::SyviDor.Remote.Server.Api.CredentialSources.Endpoints.UpdateCredentialSourceEndpoint.Post(request, credentialSource, documentSession, _persistedCryptoService);
            // Save state if changed
            await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);
            // Flushed after the save; the JSON written next is the object Post returned, not a
            // fresh load from storage.
            await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);

            // Commit the unit of work
            // SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource
            await WriteJsonAsync(httpContext, credentialSource_response);
        }

    }

    // END: POST_api_credentialsources_id
}
