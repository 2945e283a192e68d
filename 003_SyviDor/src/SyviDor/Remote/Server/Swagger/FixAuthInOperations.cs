/*
 * Adjusts each operation's security documentation from the endpoint metadata on its Wolverine
 * action descriptor. Anonymous endpoints get an empty security requirement. Authorized endpoints
 * get a 401 response, plus a 403 response when a policy is named.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Swagger;

public class FixAuthInOperations : IOperationFilter
{
    public void Apply(OpenApiOperation operation, OperationFilterContext context)
    {
        // This is a hard cast, so any operation that is not described by Wolverine throws
        // InvalidCastException here.
        var actionDescriptor = (WolverineActionDescriptor)context.ApiDescription.ActionDescriptor;
        
        // Fix anonymous endpoints not having the lock icon removed
        if (actionDescriptor.EndpointMetadata.Any(f => f is IAllowAnonymous))
            operation.Security.Add(new OpenApiSecurityRequirement());

        // Add response types for authentication/authorization
        var authAttribute = actionDescriptor.EndpointMetadata
            .FirstOrDefault(f => f is AuthorizeAttribute) as AuthorizeAttribute;
        
        if(authAttribute != null)
        {
            operation.Responses.Add("401", new OpenApiResponse { Description = "Unauthorized" });
            
            // Only the first AuthorizeAttribute's Policy is checked, so attributes that set only
            // roles get no 403.
            if (authAttribute.Policy != null &&
                !operation.Responses.ContainsKey("403"))
                operation.Responses.Add("403", new OpenApiResponse { Description = "Forbidden" });
        }
    }
}
