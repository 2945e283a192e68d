#pragma warning disable
using SyviDor.Remote.Server.Api.Auth.Endpoints;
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
    // START: POST_api_auth_cookielogin
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class POST_api_auth_cookielogin : Wolverine.Http.HttpHandler
    {
        private readonly Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        private readonly Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
        private readonly Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
        private readonly SyviDor.Remote.Server.Services.IPasswordHasher _passwordHasher;
        private readonly Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor1;
        private readonly Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.AuthOptions> _optionsMonitor2;
    
        public POST_api_auth_cookielogin(Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, Wolverine.Runtime.IWolverineRuntime wolverineRuntime, SyviDor.Remote.Server.Services.IPasswordHasher passwordHasher, Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> __optionsMonitor1, Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.AuthOptions> __optionsMonitor2) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _outboxedSessionFactory = outboxedSessionFactory;
            _wolverineRuntime = wolverineRuntime;
            _passwordHasher = passwordHasher;
            _optionsMonitor1 = __optionsMonitor1;
            _optionsMonitor2 = __optionsMonitor2;
        }
    
    
    
        public override async System.Threading.Tasks.Task Handle(Microsoft.AspNetCore.Http.HttpContext httpContext)
        {
            var messageContext = new Wolverine.Runtime.MessageContext(_wolverineRuntime);
            await using var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
            SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor1);
        var (message, jsonContinue) = await ReadJsonAsync<SyviDor.Remote.Server.Api.Auth.Endpoints.Login>(httpContext);
        if (jsonContinue == Wolverine.HandlerContinuation.Stop) return;
var returnUrl = httpContext.Request.Query["returnUrl"];

            // Validate with data
        var (problemDetails, employee) = await SyviDor.Remote.Server.Api.Auth.Endpoints.LoginEndpoint.Load(message, documentSession, _passwordHasher, _optionsMonitor2).ConfigureAwait(false);
        if (problemDetails != Wolverine.Http.WolverineContinue.NoProblems)
        {

            await Wolverine.Http.HttpHandler.WriteProblems(problemDetails, httpContext).ConfigureAwait(false);
            
            return;
        }

else
        {


            var signInCookiesResult = SyviDor.Remote.Server.Api.Auth.Endpoints.LoginEndpoint.PostCookies(message, returnUrl, employee, httpContext);

            await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);
            await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);

            await signInCookiesResult.ExecuteAsync(httpContext).ConfigureAwait(false);
        }

        }
    
    }

    // END: POST_api_auth_cookielogin
}
