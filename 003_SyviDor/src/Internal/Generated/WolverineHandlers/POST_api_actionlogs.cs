#pragma warning disable
using SyviDor.Remote.Server.Api.ActionLogs.Endpoints;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using System;
using System.Threading.Tasks;
using Wolverine;
using Wolverine.Http;
using Wolverine.Marten.Publishing;
using Wolverine.Runtime;

namespace Internal.Generated.WolverineHandlers
{
    // START: POST_api_actionlogs
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class POST_api_actionlogs : Wolverine.Http.HttpHandler
    {
        private readonly Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        private readonly SyviDor.Remote.Server.Api.Auth.ICurrentUserService _currentUserService;
        private readonly Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
        private readonly Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
        private readonly Microsoft.Extensions.Logging.ILogger<SyviDor.Remote.Server.Services.ActionLogService> _logger;
        private readonly System.TimeProvider _timeProvider;
        private readonly SyviDor.Remote.Server.Services.IPersistedCryptoService _persistedCryptoService;
        private readonly Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;
    
        public POST_api_actionlogs(Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, SyviDor.Remote.Server.Api.Auth.ICurrentUserService currentUserService, Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, Wolverine.Runtime.IWolverineRuntime wolverineRuntime, Microsoft.Extensions.Logging.ILogger<SyviDor.Remote.Server.Services.ActionLogService> logger, System.TimeProvider timeProvider, SyviDor.Remote.Server.Services.IPersistedCryptoService persistedCryptoService, Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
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
        var (request, jsonContinue) = await ReadJsonAsync<SyviDor.Remote.Server.Api.ActionLogs.Endpoints.CreateActionLog>(httpContext);
        if (jsonContinue == Wolverine.HandlerContinuation.Stop) return;

        var creationResponse_response = await SyviDor.Remote.Server.Api.ActionLogs.Endpoints.CreateActionLogEndpoint.Post(request, actionLogService).ConfigureAwait(false);
            ApplyHttpAware(creationResponse_response, httpContext);

            await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);
            await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);

            // Writing the response body to JSON because this was the first 'return variable' in the method signature
            await WriteJsonAsync(httpContext, creationResponse_response);
        }
    
    }

    // END: POST_api_actionlogs
}
