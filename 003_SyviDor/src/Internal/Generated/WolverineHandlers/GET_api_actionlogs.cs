/*
 * Serves a filtered list of action logs as JSON. The optional "from" and "to" query values are
 * parsed into nullable DateTimeOffset values, "employeeId" is read as raw text, and all three go
 * with an outboxed Marten session to GetActionLogsEndpoint.Get. The session is opened on a
 * MessageContext created for this request, so the endpoint's document changes and any outgoing
 * messages share one context. The steps run in a fixed order: UserAgentVersionMiddleware.Before,
 * query parsing, the endpoint call, SaveChangesAsync, FlushOutgoingMessagesAsync, then the JSON
 * write. The finally block disposes the session on success or on exception.
 */
namespace Internal.Generated.WolverineHandlers
{
    // START: GET_api_actionlogs
    [global::System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class GET_api_actionlogs : global::Wolverine.Http.HttpHandler
    {
        private readonly global::Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        /// <summary>
        /// Opens a document session bound to a message context, so saved changes and queued
        /// messages belong to the same request.
        /// </summary>
        private readonly global::Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
        private readonly global::Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
        /// <summary>
        /// Passed to UserAgentVersionMiddleware.Before on every request; the handler does not read
        /// it itself.
        /// </summary>
        private readonly global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

        public GET_api_actionlogs(global::Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, global::Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, global::Wolverine.Runtime.IWolverineRuntime wolverineRuntime, global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _outboxedSessionFactory = outboxedSessionFactory;
            _wolverineRuntime = wolverineRuntime;
            _optionsMonitor = optionsMonitor;
        }



        public override async global::System.Threading.Tasks.Task Handle(global::Microsoft.AspNetCore.Http.HttpContext httpContext)
        {
            // A fresh context per request keeps one request's outgoing messages apart from
            // another's, because the handler instance holds only shared services.
            var messageContext = new global::Wolverine.Runtime.MessageContext(_wolverineRuntime);
            var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
            try
            {

                global::SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);

                // Query
                var raw_value = httpContext.Request.Query["from"];
                // An absent key has Count 0 and becomes null. A repeated key such as
                // ?from=a&from=b is cast to the comma-joined string "a,b", which then usually
                // fails to parse.
                var r_query_from_string = raw_value.Count == 0 ? null : (string)raw_value;
                global::System.DateTimeOffset? query_from;
                // Parsing uses the invariant culture, so the accepted formats do not depend on the
                // server's locale. A value that does not parse, such as "yesterday", is handled
                // exactly like a missing one: no 400 is returned and the bound is just null.
                if (r_query_from_string != null && global::System.DateTimeOffset.TryParse(r_query_from_string, global::System.Globalization.CultureInfo.InvariantCulture, out var postParsingResult_query_from))
                {
                    query_from = postParsingResult_query_from;
                }
                else
                {
                    // The default of DateTimeOffset? is null, so the endpoint receives no lower
                    // bound.
                    query_from = default;
                }

                // Query
                var raw_value_1 = httpContext.Request.Query["to"];
                var r_query_to_string = raw_value_1.Count == 0 ? null : (string)raw_value_1;
                global::System.DateTimeOffset? query_to;
                // Parsed by the same rules as "from": missing or unparseable input yields null.
                if (r_query_to_string != null && global::System.DateTimeOffset.TryParse(r_query_to_string, global::System.Globalization.CultureInfo.InvariantCulture, out var postParsingResult_query_to))
                {
                    query_to = postParsingResult_query_to;
                }
                else
                {
                    query_to = default;
                }

                // Query
                var query_employeeIdStringValues = httpContext.Request.Query["employeeId"];
                // Not parsed or validated. An absent key casts to null, and repeated keys come
                // through as one comma-joined string.
                var query_employeeId = (string)query_employeeIdStringValues;
                var response = await global::SyviDor.Remote.Server.Api.ActionLogs.Endpoints.GetActionLogsEndpoint.Get(documentSession, query_from, query_to, query_employeeId, httpContext.RequestAborted).ConfigureAwait(false);

                // THIS IS TRANSACTIONAL MIDDLEWARE
                await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);

                // Flush outgoing messages
                await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);


                // Writing the response body to JSON because this was the first 'return' variable in the method signature
                await WriteJsonAsync(httpContext, (global::System.Collections.Generic.IReadOnlyList<global::SyviDor.Remote.Server.Api.ActionLogs.Entities.ActionLog>)response);
            }
            finally
            {
                if (documentSession != null)
                {
                    await ((global::System.IAsyncDisposable)documentSession).DisposeAsync();
                }
            }
        }
    }
}
// END: GET_api_actionlogs
