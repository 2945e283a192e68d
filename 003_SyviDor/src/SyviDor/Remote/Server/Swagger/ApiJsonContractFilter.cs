using Microsoft.AspNetCore.Http.Json;
using Microsoft.Extensions.Options;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace SyviDor.Remote.Server.Swagger;

/// <summary>
/// Drops the properties the API's JSON contract removes (encrypted secrets, password hashes), so the
/// document shows what is really sent.
/// </summary>
public class ApiJsonContractFilter(IOptions<JsonOptions> jsonOptions) : ISchemaFilter
{
    public void Apply(OpenApiSchema schema, SchemaFilterContext context)
    {
        if (context.Type.IsEnum || context.Type.IsPrimitive || context.Type == typeof(string))
            return;
        var names = jsonOptions.Value.SerializerOptions.GetTypeInfo(context.Type).Properties.Select(p => p.Name).ToHashSet();
        foreach (var part in schema.AllOf.Append(schema))
        foreach (var name in part.Properties.Keys.Where(n => !n.StartsWith('$') && !names.Contains(n)).ToList())
            part.Properties.Remove(name);
    }
}
