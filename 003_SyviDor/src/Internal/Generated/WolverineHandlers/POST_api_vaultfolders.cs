using System.CodeDom.Compiler;

namespace Internal.Generated.WolverineHandlers;

// START: POST_api_vaultfolders
[GeneratedCode("JasperFx", "1.0.0")]
public sealed class POST_api_vaultfolders : Wolverine.Http.HttpHandler
{
    private readonly Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
    private readonly Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
    private readonly SyviDor.Remote.Server.Services.ILicenseService _licenseService;
    private readonly Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
    private readonly SyviDor.Remote.Server.Api.Auth.ICurrentUserService _currentUserService2;
    private readonly Microsoft.Extensions.Logging.ILogger<SyviDor.Remote.Server.Services.ActionLogService> _logger;
    private readonly System.TimeProvider _timeProvider;
    private readonly SyviDor.Remote.Server.Services.IPersistedCryptoService _persistedCryptoService;
    private readonly SyviDor.Remote.Server.Api.Auth.ICurrentUserService _currentUserService1;
    private readonly Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

    public POST_api_vaultfolders(Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, SyviDor.Remote.Server.Services.ILicenseService licenseService, Wolverine.Runtime.IWolverineRuntime wolverineRuntime, SyviDor.Remote.Server.Api.Auth.ICurrentUserService __currentUserService2, Microsoft.Extensions.Logging.ILogger<SyviDor.Remote.Server.Services.ActionLogService> logger, System.TimeProvider timeProvider, SyviDor.Remote.Server.Services.IPersistedCryptoService persistedCryptoService, SyviDor.Remote.Server.Api.Auth.ICurrentUserService __currentUserService1, Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
    {
        _wolverineHttpOptions = wolverineHttpOptions;
        _outboxedSessionFactory = outboxedSessionFactory;
        _licenseService = licenseService;
        _wolverineRuntime = wolverineRuntime;
        _currentUserService2 = __currentUserService2;
        _logger = logger;
        _timeProvider = timeProvider;
        _persistedCryptoService = persistedCryptoService;
        _currentUserService1 = __currentUserService1;
        _optionsMonitor = optionsMonitor;
    }



    public override async System.Threading.Tasks.Task Handle(Microsoft.AspNetCore.Http.HttpContext httpContext)
    {
        // Building the MessageContext and DocumentSessions are assumed to be synchronous here.
        var messageContext = new Wolverine.Runtime.MessageContext(_wolverineRuntime);
        var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
        try
        {
            var fileService = new SyviDor.Remote.Server.Services.FileService(documentSession, _persistedCryptoService);
            var objectRefService = new SyviDor.Remote.Server.Services.ObjectRefService(documentSession, fileService);
            var actionLogService = new SyviDor.Remote.Server.Services.ActionLogService(_currentUserService2, documentSession, objectRefService, _timeProvider, _logger);
            var accessControlService = new SyviDor.Remote.Server.Services.AccessControlService(documentSession, _currentUserService1);

            SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);
            SyviDor.Remote.Server.Services.RequiresLicenseAttribute.TheMiddleware.Validate(_licenseService);
            var (request, request_continuation) = await ReadJsonAsync<SyviDor.Remote.Server.Api.VaultFolders.Endpoints.CreateVaultFolder>(httpContext);
            if (request_continuation == Wolverine.HandlerContinuation.Stop) return;

            // Validate
            var valueTuple = await SyviDor.Remote.Server.Api.VaultFolders.Endpoints.CreateVaultFolderEndpoint.Load(
                request,documentSession,accessControlService
            ).ConfigureAwait(false);

            // Evaluate whether or not the execution should be stopped based on the ProblemDetails value
            if (valueTuple.Item1 != Wolverine.Http.WolverineContinue.NoProblems)
            {
                await WriteProblems(valueTuple.Item1, httpContext).ConfigureAwait(false);
                return;
            }

            var vault = valueTuple.Item2;
            var parentVaultFolder = valueTuple.Item3;
            // The actual HTTP request handler execution
            var creationResponse_response = SyviDor.Remote.Server.Api.VaultFolders.Endpoints.CreateVaultFolderEndpoint.Post(request, vault, parentVaultFolder, documentSession, actionLogService);

            // Apply HTTP Metadata to the IWolverineHttpResponse type
            ApplyHttpAware(creationResponse_response,httpContext);

            // Save any outstanding changes on documentSession

            await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);

            // Have to flush outgoing messages just in case Marten did listener integration
            await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);

            
            // Writing the response body to JSON because this was the first 'return variable' in the method signature
            await WriteJsonAsync(httpContext, creationResponse_response);
        }
        finally
        {
            if (documentSession != null) await documentSession.DisposeAsync();
        }
    }

}

// END: POST_api_vaultfolders
