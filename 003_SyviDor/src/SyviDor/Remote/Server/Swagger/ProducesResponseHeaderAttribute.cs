namespace SyviDor.Remote.Server.Swagger;

/// <summary>
/// Documents a header that the endpoint sets on responses with the given status.
/// </summary>
[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
public sealed class ProducesResponseHeaderAttribute(int statusCode, string header) : Attribute
{
    public int StatusCode { get; } = statusCode;
    public string Header { get; } = header;
}
