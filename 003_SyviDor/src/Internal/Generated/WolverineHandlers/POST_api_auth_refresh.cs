/*
 * Handles a token refresh POST in the same order as login: per-request message context and
 * document session, user-agent middleware, JSON body, then RefreshEndpoint.Load with the bearer
 * token options and the session. Problems from Load end the request with a problem response.
 * Otherwise Post turns the request and the loaded employee into a sign-in result, which writes the
 * response only after the session is saved and messages are flushed.
 */
namespace Internal.Generated.WolverineHandlers
{
    // START: POST_api_auth_refresh
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class POST_api_auth_refresh : global::Wolverine.Http.HttpHandler
    {
        private readonly global::Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        private readonly global::Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
        private readonly global::Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
        private readonly global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor1;
        /// <summary>
        /// Bearer token options are passed to RefreshEndpoint.Load and not read by the handler
        /// itself.
        /// </summary>
        private readonly global::Microsoft.Extensions.Options.IOptionsMonitor<global::Microsoft.AspNetCore.Authentication.BearerToken.BearerTokenOptions> _optionsMonitor2;

        public POST_api_auth_refresh(global::Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, global::Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, global::Wolverine.Runtime.IWolverineRuntime wolverineRuntime, global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> __optionsMonitor1, global::Microsoft.Extensions.Options.IOptionsMonitor<global::Microsoft.AspNetCore.Authentication.BearerToken.BearerTokenOptions> __optionsMonitor2) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _outboxedSessionFactory = outboxedSessionFactory;
            _wolverineRuntime = wolverineRuntime;
            _optionsMonitor1 = __optionsMonitor1;
            _optionsMonitor2 = __optionsMonitor2;
        }



        public override async global::System.Threading.Tasks.Task Handle(global::Microsoft.AspNetCore.Http.HttpContext httpContext)
        {
            var messageContext = new global::Wolverine.Runtime.MessageContext(_wolverineRuntime);
            // Bound to messageContext, so messages queued through this session wait for the flush
            // further down.
            await using var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
            global::SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor1);
            (var request, var jsonContinue) = await ReadJsonAsync<global::SyviDor.Remote.Server.Api.Auth.Endpoints.Refresh>(httpContext);
            // A Stop from the body read returns before Load, leaving the response as the base
            // reader set it.
            if (jsonContinue == global::Wolverine.HandlerContinuation.Stop) return;

            var (problems, employee) = await global::SyviDor.Remote.Server.Api.Auth.Endpoints.RefreshEndpoint.Load(request, _optionsMonitor2, documentSession).ConfigureAwait(false);
            // Compared by reference with the NoProblems sentinel, so Post and the save never run
            // when Load reports anything else.
            if (!ReferenceEquals(problems, global::Wolverine.Http.WolverineContinue.NoProblems))
            {
                await WriteProblems(problems, httpContext).ConfigureAwait(false);
                return;
            }
            
            var result_of_Post = global::SyviDor.Remote.Server.Api.Auth.Endpoints.RefreshEndpoint.Post(request, employee);
            // Save state if changed
            await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);
            // Flushes only after the save succeeds, and the sign-in result executes last, so a
            // failed save or flush throws before any token response is written.
            await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);

            // Commit the unit of work
            // SyviDor.Remote.Server.Api.Auth.SignInBearerTokenResult
            await result_of_Post.ExecuteAsync(httpContext).ConfigureAwait(false);
        }

    }

    // END: POST_api_auth_refresh
}
