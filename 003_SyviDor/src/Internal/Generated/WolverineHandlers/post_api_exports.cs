namespace Internal.Generated.WolverineHandlers
{
    // START: POST_api_exports
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class POST_api_exports : Wolverine.Http.HttpHandler
    {
        private readonly Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        private readonly Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
        private readonly Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
        private readonly Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

        public POST_api_exports(Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, Wolverine.Runtime.IWolverineRuntime wolverineRuntime, Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _outboxedSessionFactory = outboxedSessionFactory;
            _wolverineRuntime = wolverineRuntime;
            _optionsMonitor = optionsMonitor;
        }



        public override async System.Threading.Tasks.Task Handle(Microsoft.AspNetCore.Http.HttpContext httpContext)
        {
            var messageContext = new Wolverine.Runtime.MessageContext(_wolverineRuntime);
            await using var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
            SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);

            // Reading the request body via JsonDocument.ParseValueAsync()
            var (request, jsonContinue) = await ReadJsonAsync<SyviDor.Remote.Server.Api.Exports.Endpoints.CreateExport>(httpContext);
            if (jsonContinue == Wolverine.HandlerContinuation.Stop) return;

            var export_response = SyviDor.Remote.Server.Api.Exports.Endpoints.CreateExportEndpoint.Post(request, documentSession);


            ApplyHttpAware(export_response, httpContext);
            await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);
            await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);

            // Writing the response body to JSON because this was the first 'IResult' returned from the action
                        await WriteJsonAsync(httpContext, export_response);

        }

    }

    // END: POST_api_exports
    
    
}
