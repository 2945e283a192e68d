using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Swagger;

/// <summary>
/// Documents the payload the activeconnections hub pushes (StateChanged) so clients get a model for it.
/// The path is OpenAPI-only: no endpoint serves it.
/// </summary>
public class ActiveConnectionsStateSchema : IDocumentFilter
{
    public void Apply(OpenApiDocument document, DocumentFilterContext context)
    {
        document.Paths.Add("/api/hubs/activeconnections/schemas/activeconnectionsstate", new OpenApiPathItem
        {
            Operations =
            {
                [OperationType.Post] = new OpenApiOperation
                {
                    Tags = [new OpenApiTag { Name = "Hubs" }],
                    RequestBody = new OpenApiRequestBody
                    {
                        Content = { ["application/json"] = new OpenApiMediaType { Schema = context.SchemaGenerator.GenerateSchema(typeof(ActiveConnectionsState), context.SchemaRepository) } }
                    },
                    Responses = { ["200"] = new OpenApiResponse { Description = "OK" } }
                }
            }
        });
    }
}
