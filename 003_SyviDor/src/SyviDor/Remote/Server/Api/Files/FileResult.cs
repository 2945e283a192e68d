/*
 * Wraps a byte array and MIME type as an endpoint result that, when executed, writes them through
 * the framework's built-in file result. It also declares static endpoint metadata, and the
 * extension lets handlers create it as Results.Extensions.File(data, mimeType).
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Metadata;
using System.Reflection;
using System.Threading.Tasks;

namespace SyviDor.Remote.Server.Api.Files;

public class FileResult : IResult, IEndpointMetadataProvider
{
    private byte[] data;
    private string mimeType;

    public FileResult(byte[] data, string mimeType)
    {
        this.data = data;
        this.mimeType = mimeType;
    }
    public async Task ExecuteAsync(HttpContext httpContext)
    {
        await TypedResults.File(data, mimeType).ExecuteAsync(httpContext);
    }

    public static void PopulateMetadata(MethodInfo method, EndpointBuilder builder)
    {
        // The declared response is fixed at 200 with application/octet-stream and no body type,
        // whatever mimeType a given response uses.
        builder.Metadata.Add(new ProducesResponseTypeMetadata(200, null, new[] { "application/octet-stream" }));
    }
}

public static class FileResultExtensions
{
    public static FileResult File(this IResultExtensions _, byte[] data, string mimeType)
    {
        return new FileResult(data, mimeType);
    }
}
