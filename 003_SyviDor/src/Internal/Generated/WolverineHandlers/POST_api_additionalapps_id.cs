#pragma warning disable
using SyviDor.Remote.Server.Api.AdditionalApps.Endpoints;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Routing;
using System;
using System.Threading.Tasks;
using Wolverine;
using Wolverine.Http;
using Wolverine.Marten.Publishing;
using Wolverine.Runtime;

namespace Internal.Generated.WolverineHandlers
{
    // START: POST_api_additionalapps_id
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class POST_api_additionalapps_id : Wolverine.Http.HttpHandler
    {
        private readonly Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        private readonly Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
        private readonly Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
        private readonly SyviDor.Remote.Server.Services.IPersistedCryptoService _persistedCryptoService;
        private readonly Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;
    
        public POST_api_additionalapps_id(Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, Wolverine.Runtime.IWolverineRuntime wolverineRuntime, SyviDor.Remote.Server.Services.IPersistedCryptoService persistedCryptoService, Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _outboxedSessionFactory = outboxedSessionFactory;
            _wolverineRuntime = wolverineRuntime;
            _persistedCryptoService = persistedCryptoService;
            _optionsMonitor = optionsMonitor;
        }
    
    
    
        public override async System.Threading.Tasks.Task Handle(Microsoft.AspNetCore.Http.HttpContext httpContext)
        {
            var id = (string)httpContext.GetRouteValue("Id");
            if (id == null)
            {
                httpContext.Response.StatusCode = 404;
                return;
            }

            var messageContext = new Wolverine.Runtime.MessageContext(_wolverineRuntime);
            await using var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
            var additionalApp = await documentSession.LoadAsync<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp>(id, httpContext.RequestAborted).ConfigureAwait(false);
        var fileService = new SyviDor.Remote.Server.Services.FileService(documentSession, _persistedCryptoService);
            SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);
        var (request, jsonContinue) = await ReadJsonAsync<SyviDor.Remote.Server.Api.AdditionalApps.Endpoints.UpdateAdditionalApp>(httpContext);
        if (jsonContinue == Wolverine.HandlerContinuation.Stop) return;
var metadata = additionalApp is null ? null : await documentSession.MetadataForAsync<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp>(additionalApp).ConfigureAwait(false);
                    if (metadata?.Deleted == true)
                    {
                        additionalApp = null;
                    }

                    // Validate that additionalApp exists, return 404 if not
                    if (additionalApp == null)
                    {
                        httpContext.Response.StatusCode = 404;
                        
                        return;
                    }


            // Validate with data
        var validateHandleVariable = await SyviDor.Remote.Server.Api.AdditionalApps.Endpoints.UpdateAdditionalAppEndpoint.Validate(request, fileService).ConfigureAwait(false);
        if (validateHandleVariable != Wolverine.Http.WolverineContinue.NoProblems)
        {

            await Wolverine.Http.HttpHandler.WriteProblems(validateHandleVariable, httpContext).ConfigureAwait(false);
            
            return;
        }

else
        {


            var additionalApp_response = SyviDor.Remote.Server.Api.AdditionalApps.Endpoints.UpdateAdditionalAppEndpoint.Post(request, additionalApp, documentSession);

            await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);
            await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);

            // Writing the response body to JSON because this was the first 'return variable' in the method signature
            await WriteJsonAsync(httpContext, additionalApp_response);
        }

        }
    
    }

    // END: POST_api_additionalapps_id
}
