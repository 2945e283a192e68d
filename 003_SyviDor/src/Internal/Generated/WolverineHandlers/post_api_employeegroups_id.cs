using Microsoft.AspNetCore.Routing;

namespace Internal.Generated.WolverineHandlers
{
    // START: POST_api_employeegroups_id
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class POST_api_employeegroups_id : Wolverine.Http.HttpHandler
    {
        private readonly Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        private readonly SyviDor.Remote.Server.Api.Auth.ICurrentUserService _currentUserService;
        private readonly Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
        private readonly Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
        private readonly Microsoft.Extensions.Logging.ILogger<SyviDor.Remote.Server.Services.ActionLogService> _logger;
        private readonly System.TimeProvider _timeProvider;
        private readonly SyviDor.Remote.Server.Services.IPersistedCryptoService _persistedCryptoService;
        private readonly Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

        public POST_api_employeegroups_id(Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, SyviDor.Remote.Server.Api.Auth.ICurrentUserService currentUserService, Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, Wolverine.Runtime.IWolverineRuntime wolverineRuntime, Microsoft.Extensions.Logging.ILogger<SyviDor.Remote.Server.Services.ActionLogService> logger, System.TimeProvider timeProvider, SyviDor.Remote.Server.Services.IPersistedCryptoService persistedCryptoService, Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _currentUserService = currentUserService;
            _outboxedSessionFactory = outboxedSessionFactory;
            _wolverineRuntime = wolverineRuntime;
            _logger = logger;
            _timeProvider = timeProvider;
            _persistedCryptoService = persistedCryptoService;
            _optionsMonitor = optionsMonitor;
        }



        public override async System.Threading.Tasks.Task Handle(Microsoft.AspNetCore.Http.HttpContext httpContext)
        {
            var messageContext = new Wolverine.Runtime.MessageContext(_wolverineRuntime);
            await using var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
            var fileService = new SyviDor.Remote.Server.Services.FileService(documentSession, _persistedCryptoService);
            var objectRefService = new SyviDor.Remote.Server.Services.ObjectRefService(documentSession, fileService);
            var actionLogService = new SyviDor.Remote.Server.Services.ActionLogService(_currentUserService, documentSession, objectRefService, _timeProvider, _logger);
            SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);

            // Reading the request body via JsonDocument.ParseValueAsync()
            var (request, jsonContinue) = await ReadJsonAsync<SyviDor.Remote.Server.Api.EmployeeGroups.Endpoints.UpdateEmployeeGroup>(httpContext);
            if (jsonContinue == Wolverine.HandlerContinuation.Stop) return;

            // Request is needed by Wolverine.HTTP middleware
            // Only try to eval this when actually necessary
            string id = (string)httpContext.GetRouteValue("Id");
            if (id == null)
            {
                httpContext.Response.StatusCode = 404;
                return;
            }

            var employeeGroup = await documentSession.LoadAsync<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup>(id, httpContext.RequestAborted).ConfigureAwait(false);
            if (employeeGroup == null)
            {
                httpContext.Response.StatusCode = 404;
                return;
            }

            var employeeGroup_UpdateEmployeeGroupEndpoint_Load = await SyviDor.Remote.Server.Api.EmployeeGroups.Endpoints.UpdateEmployeeGroupEndpoint.Load(request, documentSession).ConfigureAwait(false);
            // Evaluate whether or not the execution should be stopped based on the IResult value
            if (employeeGroup_UpdateEmployeeGroupEndpoint_Load != Wolverine.Http.WolverineContinue.NoProblems)
            {
                await Wolverine.Http.HttpHandler.WriteProblems(employeeGroup_UpdateEmployeeGroupEndpoint_Load, httpContext).ConfigureAwait(false);
                return;
            }

            var employeeGroup_response = SyviDor.Remote.Server.Api.EmployeeGroups.Endpoints.UpdateEmployeeGroupEndpoint.Post(request, employeeGroup, documentSession, actionLogService);
            await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);
            await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);

            // Writing the response body to JSON because this was the first 'IResult' returned from the action
                        await WriteJsonAsync(httpContext, employeeGroup_response);

        }

    }

    // END: POST_api_employeegroups_id
    
    
}
