#pragma warning disable
using SyviDor.Remote.Server.Api.Auth.Endpoints;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Threading.Tasks;
using Wolverine;
using Wolverine.Http;
using Wolverine.Marten.Publishing;
using Wolverine.Runtime;

namespace Internal.Generated.WolverineHandlers
{
    // START: POST_api_auth_finish_external_cookielogin
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class POST_api_auth_finish_external_cookielogin : Wolverine.Http.HttpHandler
    {
        private readonly Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        private readonly Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
        private readonly SyviDor.Remote.Server.Services.ILicenseService _licenseService;
        private readonly Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
        private readonly SyviDor.Remote.Server.Services.IExternalLoginService _externalLoginService;
        private readonly SyviDor.Remote.Server.Services.IPasswordHasher _passwordHasher;
        private readonly Microsoft.Extensions.Logging.ILogger<SyviDor.Remote.Server.Api.Auth.Endpoints.FinishExternalLogin> _loggerForMessage;
        private readonly Microsoft.Extensions.DependencyInjection.IServiceScopeFactory _serviceScopeFactory;
        private readonly Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;
    
        public POST_api_auth_finish_external_cookielogin(Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, SyviDor.Remote.Server.Services.ILicenseService licenseService, Wolverine.Runtime.IWolverineRuntime wolverineRuntime, SyviDor.Remote.Server.Services.IExternalLoginService externalLoginService, SyviDor.Remote.Server.Services.IPasswordHasher passwordHasher, Microsoft.Extensions.Logging.ILogger<SyviDor.Remote.Server.Api.Auth.Endpoints.FinishExternalLogin> loggerForMessage, Microsoft.Extensions.DependencyInjection.IServiceScopeFactory serviceScopeFactory, Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _outboxedSessionFactory = outboxedSessionFactory;
            _licenseService = licenseService;
            _wolverineRuntime = wolverineRuntime;
            _externalLoginService = externalLoginService;
            _passwordHasher = passwordHasher;
            _loggerForMessage = loggerForMessage;
            _serviceScopeFactory = serviceScopeFactory;
            _optionsMonitor = optionsMonitor;
        }
    
    
    
        public override async System.Threading.Tasks.Task Handle(Microsoft.AspNetCore.Http.HttpContext httpContext)
        {
            using var serviceScope = _serviceScopeFactory.CreateScope();
            
            // Build the dependent options and use it later
            var authOptionsSnapshotForEndpoint = serviceScope.ServiceProvider.GetRequiredService<Microsoft.Extensions.Options.IOptionsSnapshot<SyviDor.Remote.Server.Options.AuthOptions>>();


            var messageContext = new Wolverine.Runtime.MessageContext(_wolverineRuntime);
            await using var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
            SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);
        var (request, jsonContinue) = await ReadJsonAsync<SyviDor.Remote.Server.Api.Auth.Endpoints.FinishExternalLogin>(httpContext);
        if (jsonContinue == Wolverine.HandlerContinuation.Stop) return;
var returnUrl = httpContext.Request.Query["returnUrl"];

            // Validate with data
        var (problemDetails, employee) = await SyviDor.Remote.Server.Api.Auth.Endpoints.FinishExternalLoginEndpoint.Load(request, documentSession, _externalLoginService, authOptionsSnapshotForEndpoint, _licenseService, _passwordHasher, _loggerForMessage).ConfigureAwait(false);
        if (problemDetails != Wolverine.Http.WolverineContinue.NoProblems)
        {

            await Wolverine.Http.HttpHandler.WriteProblems(problemDetails, httpContext).ConfigureAwait(false);
            
            return;
        }

else
        {


            var signInCookiesResult = SyviDor.Remote.Server.Api.Auth.Endpoints.FinishExternalLoginEndpoint.PostCookies(request, returnUrl, employee, httpContext);

            await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);
            await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);

            await signInCookiesResult.ExecuteAsync(httpContext).ConfigureAwait(false);
        }

        }
    
    }

    // END: POST_api_auth_finish_external_cookielogin
}
