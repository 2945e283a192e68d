/*
 * Starts an external login. After the user-agent middleware and the JSON body read, it awaits
 * StartExternalLoginEndpoint.Post with the external login service and writes whatever it returns
 * as JSON. No document session or message context is opened, so nothing is saved or flushed here.
 */
namespace Internal.Generated.WolverineHandlers
{
    // START: POST_api_auth_start_external_login
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class POST_api_auth_start_external_login : global::Wolverine.Http.HttpHandler
    {
        private readonly global::Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        /// <summary>
        /// Passed to Post together with the request; the handler itself never calls it.
        /// </summary>
        private readonly global::SyviDor.Remote.Server.Services.IExternalLoginService _externalLoginService;
        private readonly global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

        public POST_api_auth_start_external_login(global::Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, global::SyviDor.Remote.Server.Services.IExternalLoginService externalLoginService, global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _externalLoginService = externalLoginService;
            _optionsMonitor = optionsMonitor;
        }



        public override async global::System.Threading.Tasks.Task Handle(global::Microsoft.AspNetCore.Http.HttpContext httpContext)
        {
            global::SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);
            (var request, var jsonContinue) = await ReadJsonAsync<global::SyviDor.Remote.Server.Api.Auth.Endpoints.StartExternalLogin>(httpContext);
            // A Stop from the body read returns before Post, so the external login service is not
            // reached for an unreadable body.
            if (jsonContinue == global::Wolverine.HandlerContinuation.Stop) return;

            var result_of_Post = await global::SyviDor.Remote.Server.Api.Auth.Endpoints.StartExternalLoginEndpoint.Post(request, _externalLoginService).ConfigureAwait(false);
            // Post's value is serialized directly, with no status or header changes applied first.
            await WriteJsonAsync(httpContext, result_of_Post);
        }

    }

    // END: POST_api_auth_start_external_login
}
