/*
 * Handles a GET logout route without opening any session. After UserAgentVersionMiddleware.Before,
 * LogoutEndpoint.Load checks the request and returns problem details. Any result other than
 * NoProblems is written as the response and ends the request. Otherwise LogoutEndpoint.Post
 * receives the "returnUrl" query value and the context, and the result object it returns writes
 * the response.
 */
namespace Internal.Generated.WolverineHandlers
{
    // START: GET_api_auth_cookielogout
    [global::System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class GET_api_auth_cookielogout : global::Wolverine.Http.HttpHandler
    {
        private readonly global::Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        private readonly global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

        public GET_api_auth_cookielogout(global::Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, global::Microsoft.Extensions.Options.IOptionsMonitor<global::SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _optionsMonitor = optionsMonitor;
        }



        public override async global::System.Threading.Tasks.Task Handle(global::Microsoft.AspNetCore.Http.HttpContext httpContext)
        {

            global::SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);

            // Query
            var query_returnUrl = httpContext.Request.Query["returnUrl"];
            var problems = global::SyviDor.Remote.Server.Api.Auth.Endpoints.LogoutEndpoint.Load(httpContext);

            // Evaluate whether or not the execution should be stopped based on the ProblemDetails value
            if (!global::Wolverine.Http.WolverineContinue.NoProblems.Equals(problems))
            {
                await WriteProblems(problems, httpContext).ConfigureAwait(false);
                return;
            }

            // The cast gives null when returnUrl is absent and a comma-joined string when it is
            // repeated.
            var result = global::SyviDor.Remote.Server.Api.Auth.Endpoints.LogoutEndpoint.Post((string)query_returnUrl, httpContext);

            // The returned result writes its own status, headers and body.
            await result.ExecuteAsync(httpContext).ConfigureAwait(false);
        }
    }
}
// END: GET_api_auth_cookielogout
