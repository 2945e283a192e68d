/*
 * Creates a folder inside an existing credential source, following the same steps as the
 * create-credential handler. Those steps are the user-agent middleware, the Id route lookup with
 * 404 on a missing value or missing CredentialSource, then the JSON body.
 * CreateFolderEndpoint.Create receives the source, the request, the registered credential loaders,
 * the session and the abort token. Its Ok or BadRequest result is executed only after the session
 * is saved and held messages are flushed.
 */
namespace Internal.Generated.WolverineHandlers
{
    // START: POST_api_credentialsources_id_actions_create_folder
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class POST_api_credentialsources_id_actions_create_folder : global::Wolverine.Http.HttpHandler
    {
        private readonly global::Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        /// <summary>
        /// The whole sequence of registered loaders is forwarded to Create; nothing here filters
        /// it.
        /// </summary>
        private readonly global::System.Collections.Generic.IEnumerable<global::SyviDor.Remote.Server.Api.CredentialSources.ICredentialLoader> _credentialLoaderIEnumerable;
        private readonly global::Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
        private readonly global::Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
        private readonly global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

        public POST_api_credentialsources_id_actions_create_folder(global::Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, global::System.Collections.Generic.IEnumerable<global::SyviDor.Remote.Server.Api.CredentialSources.ICredentialLoader> credentialLoaderIEnumerable, global::Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, global::Wolverine.Runtime.IWolverineRuntime wolverineRuntime, global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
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
            // Opened before the id lookup because the same session both loads the CredentialSource
            // and later saves whatever Create changes.
            await using var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
            global::SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);
            string id = (string)httpContext.Request.RouteValues["Id"];
            // A missing route value sets 404 and returns with no body, and the session is still
            // disposed by the await using above.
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
            
            (var request, var jsonContinue) = await ReadJsonAsync<global::SyviDor.Remote.Server.Api.CredentialSources.Endpoints.Actions.CreateFolder>(httpContext);
            // Reached only after a successful load, so an unreadable body still costs one document
            // read.
            if (jsonContinue == global::Wolverine.HandlerContinuation.Stop) return;

            var result = await global::SyviDor.Remote.Server.Api.CredentialSources.Endpoints.Actions.CreateFolderEndpoint.Create(credentialSource, request, _credentialLoaderIEnumerable, documentSession, httpContext.RequestAborted).ConfigureAwait(false);
            // Save state if changed
            await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);
            // Happens whether Create chose Ok or BadRequest, and flushing only after the save
            // means an exception in SaveChangesAsync leaves held messages unsent.
            await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);

            // Commit the unit of work
            // Microsoft.AspNetCore.Http.HttpResults.Results<Microsoft.AspNetCore.Http.HttpResults.Ok, Microsoft.AspNetCore.Http.HttpResults.BadRequest>
            await result.ExecuteAsync(httpContext).ConfigureAwait(false);
        }

    }

    // END: POST_api_credentialsources_id_actions_create_folder
}
