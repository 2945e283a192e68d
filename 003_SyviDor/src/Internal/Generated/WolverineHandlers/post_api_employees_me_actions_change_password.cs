namespace Internal.Generated.WolverineHandlers
{
    // START: POST_api_employees_me_actions_change_password
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class POST_api_employees_me_actions_change_password : Wolverine.Http.HttpHandler
    {
        private readonly Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        private readonly SyviDor.Remote.Server.Api.Auth.ICurrentUserService _currentUserService;
        private readonly Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
        private readonly Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
        private readonly SyviDor.Remote.Server.Services.IPasswordHasher _passwordHasher;
        private readonly Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

        public POST_api_employees_me_actions_change_password(Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, SyviDor.Remote.Server.Api.Auth.ICurrentUserService currentUserService, Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, Wolverine.Runtime.IWolverineRuntime wolverineRuntime, SyviDor.Remote.Server.Services.IPasswordHasher passwordHasher, Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _currentUserService = currentUserService;
            _outboxedSessionFactory = outboxedSessionFactory;
            _wolverineRuntime = wolverineRuntime;
            _passwordHasher = passwordHasher;
            _optionsMonitor = optionsMonitor;
        }



        public override async System.Threading.Tasks.Task Handle(Microsoft.AspNetCore.Http.HttpContext httpContext)
        {
            var messageContext = new Wolverine.Runtime.MessageContext(_wolverineRuntime);
            await using var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
            SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);

            // Reading the request body via JsonDocument.ParseValueAsync()
            var (request, jsonContinue) = await ReadJsonAsync<SyviDor.Remote.Server.Api.Employees.Endpoints.Actions.ChangeMyPassword>(httpContext);
            if (jsonContinue == Wolverine.HandlerContinuation.Stop) return;

            var (validation, employee) = await SyviDor.Remote.Server.Api.Employees.Endpoints.Actions.ChangeMyPasswordEndpoint.Load(request, _currentUserService, _passwordHasher, documentSession).ConfigureAwait(false);
            // Evaluate whether or not the execution should be stopped based on the IResult value
            if (validation != Wolverine.Http.WolverineContinue.NoProblems)
            {
                await Wolverine.Http.HttpHandler.WriteProblems(validation, httpContext).ConfigureAwait(false);
                return;
            }

            SyviDor.Remote.Server.Api.Employees.Endpoints.Actions.ChangeMyPasswordEndpoint.Post(request, employee, _passwordHasher, documentSession);
            await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);
            await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);

            // Wolverine automatically sets the status code to 204 for empty responses
            var httpResponse = httpContext.Response;
            if (httpResponse != null && !httpResponse.HasStarted && httpResponse.StatusCode == 200)
                httpContext.Response.StatusCode = 204;

        }

    }

    // END: POST_api_employees_me_actions_change_password
    
    
}
