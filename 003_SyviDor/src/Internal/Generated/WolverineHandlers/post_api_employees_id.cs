using Microsoft.AspNetCore.Routing;

namespace Internal.Generated.WolverineHandlers
{
    // START: POST_api_employees_id
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class POST_api_employees_id : Wolverine.Http.HttpHandler
    {
        private readonly Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
        private readonly Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
        private readonly Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;
        private readonly SyviDor.Remote.Server.Services.IEmployeeRightsCache _employeeRightsCache;
        private readonly Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

        public POST_api_employees_id(Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, Wolverine.Runtime.IWolverineRuntime wolverineRuntime, SyviDor.Remote.Server.Services.IEmployeeRightsCache employeeRightsCache, Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
        {
            _wolverineHttpOptions = wolverineHttpOptions;
            _outboxedSessionFactory = outboxedSessionFactory;
            _wolverineRuntime = wolverineRuntime;
            _employeeRightsCache = employeeRightsCache;
            _optionsMonitor = optionsMonitor;
        }



        public override async System.Threading.Tasks.Task Handle(Microsoft.AspNetCore.Http.HttpContext httpContext)
        {
            var messageContext = new Wolverine.Runtime.MessageContext(_wolverineRuntime);
            await using var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
            // Request is needed by Wolverine.HTTP middleware
            // Only try to eval this when actually necessary
            string id = (string)httpContext.GetRouteValue("Id");
            if (id == null)
            {
                httpContext.Response.StatusCode = 404;
                return;
            }

            var employee = await documentSession.LoadAsync<SyviDor.Remote.Server.Api.Employees.Entities.Employee>(id, httpContext.RequestAborted).ConfigureAwait(false);
            SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);

            // Reading the request body via JsonDocument.ParseValueAsync()
            var (request, jsonContinue) = await ReadJsonAsync<SyviDor.Remote.Server.Api.Employees.Endpoints.UpdateEmployee>(httpContext);
            if (jsonContinue == Wolverine.HandlerContinuation.Stop) return;

            var metadata = employee != null ? await documentSession.MetadataForAsync(employee) : null;
            if (metadata?.Deleted == true) employee = null;
            if (employee == null)
            {
                httpContext.Response.StatusCode = 404;
                return;
            }

            var employee_UpdateEmployeeEndpoint_Load = await SyviDor.Remote.Server.Api.Employees.Endpoints.UpdateEmployeeEndpoint.Load(id, request, documentSession).ConfigureAwait(false);
            // Evaluate whether or not the execution should be stopped based on the IResult value
            if (employee_UpdateEmployeeEndpoint_Load != Wolverine.Http.WolverineContinue.NoProblems)
            {
                await Wolverine.Http.HttpHandler.WriteProblems(employee_UpdateEmployeeEndpoint_Load, httpContext).ConfigureAwait(false);
                return;
            }

            var employee_response = SyviDor.Remote.Server.Api.Employees.Endpoints.UpdateEmployeeEndpoint.Put(request, employee, documentSession, _employeeRightsCache);
            await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);
            await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);

            // Writing the response body to JSON because this was the first 'IResult' returned from the action
                        await WriteJsonAsync(httpContext, employee_response);

        }

    }

    // END: POST_api_employees_id
    
    
}
