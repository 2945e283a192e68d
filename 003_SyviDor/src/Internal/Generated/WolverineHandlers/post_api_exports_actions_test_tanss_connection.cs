namespace Internal.Generated.WolverineHandlers
{
    // START: POST_api_exports_actions_test_tanss_connection
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class POST_api_exports_actions_test_tanss_connection : Wolverine.Http.HttpHandler
    {
        private readonly Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        private readonly SyviDor.Remote.Server.Services.ITanssService _tanssService;
        private readonly Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

        public POST_api_exports_actions_test_tanss_connection(Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, SyviDor.Remote.Server.Services.ITanssService tanssService, Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _tanssService = tanssService;
            _optionsMonitor = optionsMonitor;
        }



        public override async System.Threading.Tasks.Task Handle(Microsoft.AspNetCore.Http.HttpContext httpContext)
        {
            SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);

            // Reading the request body via JsonDocument.ParseValueAsync()
            var (request, jsonContinue) = await ReadJsonAsync<SyviDor.Remote.Server.Api.Exports.Endpoints.Actions.TestTanssConnection>(httpContext);
            if (jsonContinue == Wolverine.HandlerContinuation.Stop) return;

            var result = await SyviDor.Remote.Server.Api.Exports.Endpoints.Actions.TestTanssConnectionEndpoint.Post(request, _tanssService).ConfigureAwait(false);
            await result.ExecuteAsync(httpContext).ConfigureAwait(false);
        }

    }

    // END: POST_api_exports_actions_test_tanss_connection
    
    
}
