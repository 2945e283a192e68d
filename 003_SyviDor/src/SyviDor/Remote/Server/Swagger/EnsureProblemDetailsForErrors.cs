/*
 * Documents a 500 response on every operation whose JSON body uses the ProblemDetails schema.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace SyviDor.Remote.Server.Swagger;

public class EnsureProblemDetailsForErrors : IOperationFilter
{
    public void Apply(OpenApiOperation operation, OperationFilterContext context)
    {
        // The schema repository is checked first, so the ProblemDetails schema is generated and
        // registered only on the first operation that needs it. Every later operation reuses that
        // stored schema.
        operation.Responses.Add("500", new OpenApiResponse
        {
            Description = "Internal Server Error",
            Content = new Dictionary<string, OpenApiMediaType>
            {
                {
                    "application/json", new OpenApiMediaType
                    {
                        Schema = context.SchemaRepository.TryLookupByType(typeof(ProblemDetails), out OpenApiSchema? schema)
                            ? schema
                            : context.SchemaGenerator.GenerateSchema(typeof(ProblemDetails), context.SchemaRepository)
                    }
                }
            }
        });
    }
}
