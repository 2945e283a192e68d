/*
 * Handles a login POST. It opens a document session tied to a per-request message context, runs
 * the user-agent middleware, reads the JSON body, and lets LoginEndpoint.Load check the
 * credentials with the password hasher and auth options. A problem result from Load is written and
 * ends the request. Otherwise Post builds the sign-in result from the request and the loaded
 * employee. Pending session changes are saved and outgoing messages flushed before that result
 * writes the response.
 */
namespace Internal.Generated.WolverineHandlers
{
    // START: POST_api_auth_login
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class POST_api_auth_login : global::Wolverine.Http.HttpHandler
    {
        private readonly global::Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        /// <summary>
        /// Opens sessions whose outgoing messages are held by the message context created in
        /// Handle, so they leave only when that context is flushed.
        /// </summary>
        private readonly global::Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
        private readonly global::Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
        private readonly global::SyviDor.Remote.Server.Services.IPasswordHasher _passwordHasher;
        /// <summary>
        /// Application options go to the user-agent middleware, while the auth options below go to
        /// LoginEndpoint.Load.
        /// </summary>
        private readonly global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor1;
        private readonly global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.AuthOptions> _optionsMonitor2;

        public POST_api_auth_login(global::Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, global::Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, global::Wolverine.Runtime.IWolverineRuntime wolverineRuntime, global::SyviDor.Remote.Server.Services.IPasswordHasher passwordHasher, global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> __optionsMonitor1, global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.AuthOptions> __optionsMonitor2) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _outboxedSessionFactory = outboxedSessionFactory;
            _wolverineRuntime = wolverineRuntime;
            _passwordHasher = passwordHasher;
            _optionsMonitor1 = __optionsMonitor1;
            _optionsMonitor2 = __optionsMonitor2;
        }



        public override async global::System.Threading.Tasks.Task Handle(global::Microsoft.AspNetCore.Http.HttpContext httpContext)
        {
            var messageContext = new global::Wolverine.Runtime.MessageContext(_wolverineRuntime);
            // Disposed at every exit, including the early returns after a stopped body read or a
            // problem result.
            await using var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
            global::SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor1);
            (var request, var jsonContinue) = await ReadJsonAsync<global::SyviDor.Remote.Server.Api.Auth.Endpoints.Login>(httpContext);
            if (jsonContinue == global::Wolverine.HandlerContinuation.Stop) return;

            var (problems, employee) = await global::SyviDor.Remote.Server.Api.Auth.Endpoints.LoginEndpoint.Load(request, documentSession, _passwordHasher, _optionsMonitor2).ConfigureAwait(false);
            // Only the exact NoProblems instance lets the request go on; any other ProblemDetails
            // object, even one without errors, is written back and Post never runs.
            if (!ReferenceEquals(problems, global::Wolverine.Http.WolverineContinue.NoProblems))
            {
                await WriteProblems(problems, httpContext).ConfigureAwait(false);
                return;
            }
            
            var result_of_Post = global::SyviDor.Remote.Server.Api.Auth.Endpoints.LoginEndpoint.Post(request, employee);
            // Save state if changed
            await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);
            // Runs only after SaveChangesAsync returns, so an exception while saving, including
            // cancellation through RequestAborted, skips sending the held messages and the sign-in
            // response.
            await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);

            // Commit the unit of work
            // SyviDor.Remote.Server.Api.Auth.SignInBearerTokenResult
            await result_of_Post.ExecuteAsync(httpContext).ConfigureAwait(false);
        }

    }

    // END: POST_api_auth_login
}
