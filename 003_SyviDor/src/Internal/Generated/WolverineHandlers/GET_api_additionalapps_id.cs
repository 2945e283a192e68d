/*
 * Returns one additional app, looked up by the "Id" route value. A missing id, an unknown document
 * or a document whose Marten metadata marks it deleted all produce a bare 404 with no body. The id
 * is checked before any session is opened, and the document is loaded before
 * UserAgentVersionMiddleware.Before runs. This is a read-only path: no SaveChangesAsync or message
 * flush follows the endpoint call.
 */
namespace Internal.Generated.WolverineHandlers
{
    // START: GET_api_additionalapps_id
    [global::System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class GET_api_additionalapps_id : global::Wolverine.Http.HttpHandler
    {
        private readonly global::Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        private readonly global::Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
        private readonly global::Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
        private readonly global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

        public GET_api_additionalapps_id(global::Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, global::Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, global::Wolverine.Runtime.IWolverineRuntime wolverineRuntime, global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _outboxedSessionFactory = outboxedSessionFactory;
            _wolverineRuntime = wolverineRuntime;
            _optionsMonitor = optionsMonitor;
        }



        public override async global::System.Threading.Tasks.Task Handle(global::Microsoft.AspNetCore.Http.HttpContext httpContext)
        {
            // The route value is cast straight to string, so a non-string value would throw here
            // instead of leading to a 404.
            var id = (string)global::Microsoft.AspNetCore.Routing.RoutingHttpContextExtensions.GetRouteValue(httpContext, "Id");
            if (id == null)
            {
                // Returns before the message context and session are created, so the finally block
                // has nothing to dispose on this path.
                httpContext.Response.StatusCode = 404;
                return;
            }

            var messageContext = new global::Wolverine.Runtime.MessageContext(_wolverineRuntime);
            var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
            try
            {
                // Try to find the Marten document
                var additionalApp = await ((global::Marten.IQuerySession)documentSession).LoadAsync<global::SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp>(id, httpContext.RequestAborted).ConfigureAwait(false);

                global::SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);
                // Metadata is only fetched when a document was found, which saves a round trip for
                // missing ids.
                var metadata = additionalApp == null ? null : await ((global::Marten.IQuerySession)documentSession).MetadataForAsync<global::SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp>(additionalApp).ConfigureAwait(false);
                // A found document flagged Deleted is set to null so it takes the same 404 path as
                // a missing one. For example, a soft-deleted app with a known id still answers
                // 404.
                if (metadata?.Deleted == true)
                {
                    additionalApp = null;
                }

                if (additionalApp == null)
                {
                    httpContext.Response.StatusCode = 404;
                    return;
                }

                // Synchronous mapping of the loaded document; nothing is staged in the session, so
                // there is no save.
                var outputValue = global::SyviDor.Remote.Server.Api.AdditionalApps.Endpoints.GetAdditionalAppEndpoint.Get(additionalApp);

                // Writing the response body to JSON because this was the first 'return' variable in the method signature
                await WriteJsonAsync(httpContext, outputValue);
            }
            finally
            {
                // The early returns inside the try still run this disposal.
                if (documentSession != null)
                {
                    await ((global::System.IAsyncDisposable)documentSession).DisposeAsync();
                }
            }
        }
    }
}
// END: GET_api_additionalapps_id
