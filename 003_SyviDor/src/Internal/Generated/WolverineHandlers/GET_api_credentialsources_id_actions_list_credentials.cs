/*
 * Lists the credentials held by one credential source, grouped into CredentialSourceFolder values,
 * and returns them as JSON. The source is loaded by the "Id" route value; a missing id or an
 * unknown document gives a bare 404. The loaded source, every registered ICredentialLoader and the
 * session all go to ListCredentialsEndpoint.GetCredentialSourceCredentials. Because the endpoint
 * gets the session, the handler saves it and then flushes outgoing messages before writing the
 * response. The session is opened before the id check and disposed in finally on every path.
 */
namespace Internal.Generated.WolverineHandlers
{
    // START: GET_api_credentialsources_id_actions_list_credentials
    [global::System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class GET_api_credentialsources_id_actions_list_credentials : global::Wolverine.Http.HttpHandler
    {
        private readonly global::Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        /// <summary>
        /// Dependency injection supplies all registered ICredentialLoader implementations. The
        /// handler does not pick among them; it passes the whole sequence to the endpoint.
        /// </summary>
        private readonly global::System.Collections.Generic.IEnumerable<global::SyviDor.Remote.Server.Api.CredentialSources.ICredentialLoader> _credentialLoaderIEnumerable;
        private readonly global::Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
        private readonly global::Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
        private readonly global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

        public GET_api_credentialsources_id_actions_list_credentials(global::Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, global::System.Collections.Generic.IEnumerable<global::SyviDor.Remote.Server.Api.CredentialSources.ICredentialLoader> credentialLoaderIEnumerable, global::Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, global::Wolverine.Runtime.IWolverineRuntime wolverineRuntime, global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _credentialLoaderIEnumerable = credentialLoaderIEnumerable;
            _outboxedSessionFactory = outboxedSessionFactory;
            _wolverineRuntime = wolverineRuntime;
            _optionsMonitor = optionsMonitor;
        }



        public override async global::System.Threading.Tasks.Task Handle(global::Microsoft.AspNetCore.Http.HttpContext httpContext)
        {
            // Created per request so that messages queued through the session belong only to this
            // request.
            var messageContext = new global::Wolverine.Runtime.MessageContext(_wolverineRuntime);
            var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
            try
            {
                // Runs before the id is read, so it applies even to requests that end in 404.
                global::SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);

                // Try to find the Marten document
                // If the document is missing, this will fail the Http request with status code 404
                var id = (string)global::Microsoft.AspNetCore.Routing.RoutingHttpContextExtensions.GetRouteValue(httpContext, "Id");
                if (id == null)
                {
                    httpContext.Response.StatusCode = 404;
                    return;
                }

                // A null result means no source has this id and leads to a 404.
                var credentialSource = await ((global::Marten.IQuerySession)documentSession).LoadAsync<global::SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource>(id, httpContext.RequestAborted).ConfigureAwait(false);
                if (credentialSource == null)
                {
                    httpContext.Response.StatusCode = 404;
                    return;
                }

                // The endpoint receives the session as well as the loaded source, so it can stage
                // changes; that is why the save and flush below are needed on this read route.
                // Aborting the request cancels the call.
                var outputValue = await global::SyviDor.Remote.Server.Api.CredentialSources.Endpoints.Actions.ListCredentialsEndpoint.GetCredentialSourceCredentials(credentialSource, _credentialLoaderIEnumerable, documentSession, httpContext.RequestAborted).ConfigureAwait(false);

                // THIS IS TRANSACTIONAL MIDDLEWARE
                await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);

                // Flush outgoing messages
                await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);


                // Writing the response body to JSON because this was the first 'return' variable in the method signature
                await WriteJsonAsync(httpContext, (global::System.Collections.Generic.List<global::SyviDor.Remote.Server.Api.CredentialSources.CredentialSourceFolder>)outputValue);
            }
            finally
            {
                // The session is released after 404 returns and after exceptions from the loaders
                // or the save.
                if (documentSession != null)
                {
                    await ((global::System.IAsyncDisposable)documentSession).DisposeAsync();
                }
            }
        }
    }
}
// END: GET_api_credentialsources_id_actions_list_credentials
