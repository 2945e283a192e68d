using System.CodeDom.Compiler;
using Microsoft.AspNetCore.Routing;

namespace Internal.Generated.WolverineHandlers;

// START: POST_api_imports_id_actions_execute_now
[GeneratedCode("JasperFx", "1.0.0")]
public sealed class POST_api_imports_id_actions_execute_now : Wolverine.Http.HttpHandler
{
    private readonly Wolverine.Http.WolverineHttpOptions _wolverineHttpOptions;
    private readonly Wolverine.Marten.Publishing.OutboxedSessionFactory _outboxedSessionFactory;
    private readonly Wolverine.Runtime.IWolverineRuntime _wolverineRuntime;

    private readonly System.Collections.Generic.IEnumerable<SyviDor.Remote.Server.Api.Imports.IImporter
    > _importerIEnumerable;

    private readonly Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> _optionsMonitor;

    public POST_api_imports_id_actions_execute_now(Wolverine.Http.WolverineHttpOptions wolverineHttpOptions, Wolverine.Marten.Publishing.OutboxedSessionFactory outboxedSessionFactory, Wolverine.Runtime.IWolverineRuntime wolverineRuntime, System.Collections.Generic.IEnumerable<SyviDor.Remote.Server.Api.Imports.IImporter
    > importerIEnumerable, Microsoft.Extensions.Options.IOptionsMonitor<SyviDor.Remote.Server.Options.ApplicationOptions> optionsMonitor) : base(wolverineHttpOptions)
    {
        _wolverineHttpOptions = wolverineHttpOptions;
        _outboxedSessionFactory = outboxedSessionFactory;
        _wolverineRuntime = wolverineRuntime;
        _importerIEnumerable = importerIEnumerable;
        _optionsMonitor = optionsMonitor;
    }



    public override async System.Threading.Tasks.Task Handle(Microsoft.AspNetCore.Http.HttpContext httpContext)
    {
        // Building the MessageContext and DocumentSessions are assumed to be synchronous here.
        var messageContext = new Wolverine.Runtime.MessageContext(_wolverineRuntime);
        var documentSession = _outboxedSessionFactory.OpenSession(messageContext);
        try
        {
            
            SyviDor.Remote.Server.Api.UserAgentVersionMiddleware.Before(httpContext, _optionsMonitor);
            // Route Arguments
            var routing_Id = httpContext.GetRouteValue("Id") as string;
            if (routing_Id  == null) {
                httpContext.Response.StatusCode = 404;
                return;
            }

            var import = await documentSession.LoadAsync<SyviDor.Remote.Server.Api.Imports.Entities.Import>(routing_Id, httpContext.RequestAborted).ConfigureAwait(false);
            if (import == null) {
                httpContext.Response.StatusCode = 404;
                return;
            }

            
            // The actual HTTP request handler execution
            var import_response = await SyviDor.Remote.Server.Api.Imports.Endpoints.Actions.ExecuteImportNow.Post(import, _importerIEnumerable, documentSession, httpContext.RequestAborted).ConfigureAwait(false);

            // Save any outstanding changes on documentSession

            await documentSession.SaveChangesAsync(httpContext.RequestAborted).ConfigureAwait(false);

            // Have to flush outgoing messages just in case Marten did listener integration
            await messageContext.FlushOutgoingMessagesAsync().ConfigureAwait(false);

            
            // Writing the response body to JSON because this was the first 'return variable' in the method signature
            await WriteJsonAsync(httpContext, import_response);
        }
        finally
        {
            if (documentSession != null) await documentSession.DisposeAsync();
        }
    }

}

// END: POST_api_imports_id_actions_execute_now
