/*
 * Returns one credential source, looked up by the "Id" route value, as JSON. Unlike the
 * additional-app lookup, the session is opened and UserAgentVersionMiddleware.Before runs before
 * the id is read, so both happen even when the id is missing. A null id or a failed load ends the
 * request with a bare 404. Deleted-metadata is not checked here, and no save or flush follows the
 * read.
 */
namespace Internal.Generated.WolverineHandlers
{
    // START: GET_api_credentialsources_id
    [global::System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class GET_api_credentialsources_id : global::Wolverine.Http.HttpHandler
    {
        private readonly global::Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        private readonly global::Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
        private readonly global::Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
        private readonly global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

        public GET_api_credentialsources_id(global::Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, global::Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, global::Wolverine.Runtime.IWolverineRuntime wolverineRuntime, global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _outboxedSessionFactory = outboxedSessionFactory;
            _wolverineRuntime = wolverineRuntime;
            _optionsMonitor = optionsMonitor;
        }



        public override async global::System.Threading.Tasks.Task Handle(global::Microsoft.AspNetCore.Http.HttpContext httpContext)
        {
            // Opened before the id check, so a request with no id still creates and then disposes
            // a session.
            var messageContext = new global::Wolverine.Runtime.MessageContext(_wolverineRuntime);
            var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
            try
            {
                // Runs ahead of the route-value check, so it also applies to requests that end in
                // 404.
                global::SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);

                // Try to find the Marten document
                // If the document is missing, this will fail the Http request with status code 404
                var id = (string)global::Microsoft.AspNetCore.Routing.RoutingHttpContextExtensions.GetRouteValue(httpContext, "Id");
                if (id == null)
                {
                    httpContext.Response.StatusCode = 404;
                    return;
                }

                // If no document has this id, the result is null and the next check sends a 404.
                var credentialSource = await ((global::Marten.IQuerySession)documentSession).LoadAsync<global::SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource>(id, httpContext.RequestAborted).ConfigureAwait(false);
                if (credentialSource == null)
                {
                    httpContext.Response.StatusCode = 404;
                    return;
                }

                // Synchronous mapping of the loaded document; nothing is staged, so there is no
                // SaveChangesAsync.
                var outputValue = global::SyviDor.Remote.Server.Api.CredentialSources.Endpoints.GetCredentialSource.Get(credentialSource);

                // Writing the response body to JSON because this was the first 'return' variable in the method signature
                await WriteJsonAsync(httpContext, outputValue);
            }
            finally
            {
                // Also reached after the early 404 returns inside the try.
                if (documentSession != null)
                {
                    await ((global::System.IAsyncDisposable)documentSession).DisposeAsync();
                }
            }
        }
    }
}
// END: GET_api_credentialsources_id
