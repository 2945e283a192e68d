/*
 * Creates a credential inside an existing credential source. It runs the user-agent middleware,
 * resolves the Id route value and loads that CredentialSource from the outboxed session, ending in
 * 404 if either is absent, and only then reads the JSON body. CreateCredentialEndpoint.Create gets
 * the source, the request, the registered credential loaders, the session and the request's abort
 * token, and returns an Ok or BadRequest result. The session is saved and messages are flushed
 * before that result is executed.
 */
namespace Internal.Generated.WolverineHandlers
{
    // START: POST_api_credentialsources_id_actions_create_credential
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class POST_api_credentialsources_id_actions_create_credential : global::Wolverine.Http.HttpHandler
    {
        private readonly global::Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        /// <summary>
        /// All registered ICredentialLoader implementations, passed on as one sequence; the handler
        /// makes no selection among them.
        /// </summary>
        private readonly global::System.Collections.Generic.IEnumerable<global::SyviDor.Remote.Server.Api.CredentialSources.ICredentialLoader> _credentialLoaderIEnumerable;
        private readonly global::Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
        private readonly global::Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
        private readonly global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

        public POST_api_credentialsources_id_actions_create_credential(global::Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, global::System.Collections.Generic.IEnumerable<global::SyviDor.Remote.Server.Api.CredentialSources.ICredentialLoader> credentialLoaderIEnumerable, global::Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, global::Wolverine.Runtime.IWolverineRuntime wolverineRuntime, global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _credentialLoaderIEnumerable = credentialLoaderIEnumerable;
            _outboxedSessionFactory = outboxedSessionFactory;
            _wolverineRuntime = wolverineRuntime;
            _optionsMonitor = optionsMonitor;
        }



        public override async global::System.Threading.Tasks.Task Handle(global::Microsoft.AspNetCore.Http.HttpContext httpContext)
        {
            var messageContext = new global::Wolverine.Runtime.MessageContext(_wolverineRuntime);
            await using var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
            global::SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);
            // Unlike the update handler, the id check and the load come before the body read, so
            // an unknown id answers 404 without reading the body.
            string id = (string)httpContext.Request.RouteValues["Id"];
            if (id == null)
            {
                httpContext.Response.StatusCode = 404;
                
                return;
            }
            
            var credentialSource = await documentSession.LoadAsync<global::SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource>(id, httpContext.RequestAborted).ConfigureAwait(false);
            if (credentialSource == null)
            {
                httpContext.Response.StatusCode = 404;
                
                return;
            }
            
            (var request, var jsonContinue) = await ReadJsonAsync<global::SyviDor.Remote.Server.Api.CredentialSources.Endpoints.Actions.CreateCredential>(httpContext);
            // A Stop here comes after the entity load, so an unreadable body still costs one
            // document read before the request ends.
            if (jsonContinue == global::Wolverine.HandlerContinuation.Stop) return;

            // Receives RequestAborted, the same token that later cancels the save.
            var result = await global::SyviDor.Remote.Server.Api.CredentialSources.Endpoints.Actions.CreateCredentialEndpoint.Create(credentialSource, request, _credentialLoaderIEnumerable, documentSession, httpContext.RequestAborted).ConfigureAwait(false);
            // Save state if changed
            await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);
            // The save and flush run whether Create returned Ok or BadRequest, so changes Create
            // left in the session are committed even on a BadRequest.
            await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);

            // Commit the unit of work
            // Microsoft.AspNetCore.Http.HttpResults.Results<Microsoft.AspNetCore.Http.HttpResults.Ok, Microsoft.AspNetCore.Http.HttpResults.BadRequest>
            await result.ExecuteAsync(httpContext).ConfigureAwait(false);
        }

    }

    // END: POST_api_credentialsources_id_actions_create_credential
}
