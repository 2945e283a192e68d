using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace SyviDor.Remote.Server.Swagger;

public class FixTagsFilter : IOperationFilter
{
    public void Apply(OpenApiOperation operation, OperationFilterContext context)
    {
        // fix the namespace garbage tags
        if (operation.Tags is [{ Name: var originalTagName }])
        {
            // Unanchored match: "SyviDor.Remote.Server.Api.Users.Endpoints" gives "Users".
            // Operations with several tags, or tags that don't match, keep their tags.
            var match = System.Text.RegularExpressions.Regex.Match(originalTagName, @"SyviDor\.Remote\.Server\.Api\.([^.]+)(?:\.Endpoints)?");
            if (match.Success)
            {
                var newTagName = match.Groups[1].Value;
                operation.Tags = [new OpenApiTag { Name = newTagName }];
            }
        }
    }
}
