namespace Internal.Generated.WolverineHandlers
{
    // START: POST_api_employees
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class POST_api_employees : Wolverine.Http.HttpHandler
    {
        private readonly Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        private readonly Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
        private readonly SyviDor.Remote.Server.Services.ILicenseService _licenseService;
        private readonly Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
        private readonly SyviDor.Remote.Server.Services.IPasswordHasher _passwordHasher;
        private readonly Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

        public POST_api_employees(Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, SyviDor.Remote.Server.Services.ILicenseService licenseService, Wolverine.Runtime.IWolverineRuntime wolverineRuntime, SyviDor.Remote.Server.Services.IPasswordHasher passwordHasher, Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _outboxedSessionFactory = outboxedSessionFactory;
            _licenseService = licenseService;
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
            var (request, jsonContinue) = await ReadJsonAsync<SyviDor.Remote.Server.Api.Employees.Endpoints.CreateEmployee>(httpContext);
            if (jsonContinue == Wolverine.HandlerContinuation.Stop) return;

            var validation = await SyviDor.Remote.Server.Api.Employees.Endpoints.CreateEmployeeEndpoint.Load(request, documentSession, _licenseService).ConfigureAwait(false);
            // Evaluate whether or not the execution should be stopped based on the IResult value
            if (validation != Wolverine.Http.WolverineContinue.NoProblems)
            {
                await Wolverine.Http.HttpHandler.WriteProblems(validation, httpContext).ConfigureAwait(false);
                return;
            }

            var employee_response = SyviDor.Remote.Server.Api.Employees.Endpoints.CreateEmployeeEndpoint.Post(request, documentSession, _passwordHasher);


            ApplyHttpAware(employee_response, httpContext);
            await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);
            await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);

            // Writing the response body to JSON because this was the first 'IResult' returned from the action
                        await WriteJsonAsync(httpContext, employee_response);

        }

    }

    // END: POST_api_employees
    
    
}
