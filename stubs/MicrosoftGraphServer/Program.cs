// Stand-in for Microsoft Graph and its token authority (Microsoft Entra ID), as far as the server's
// Microsoft 365 import calls them: client-credentials tokens by client secret or certificate
// assertion, GET /v1.0/users, /v1.0/groups and /v1.0/groups/{id}/members.
// Run: dotnet run -- --urls https://127.0.0.1:PORT --Data data.json
//   (Azure.Identity only accepts an https authority: give Kestrel a certificate, e.g.
//   --Kestrel:Certificates:Default:Path=cert.pem --Kestrel:Certificates:Default:KeyPath=key.pem,
//   and let the server trust it.) Point the server's Microsoft365:AuthorityHost at https://127.0.0.1:PORT
//   and Microsoft365:GraphBaseUrl at https://127.0.0.1:PORT/v1.0.
// data.json: { "pageSize": 100,
//   "clients": [{ "tenantId", "clientId", "clientSecret"?, "certificate"? (base64 DER of the public cert) }],
//   "users": [{ "id", "mail", "givenName", "surname", "accountEnabled" }],
//   "groups": [{ "id", "displayName", "description", "memberIds": [user or group ids] }] }
using System.Buffers.Text;
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
var data = JsonNode.Parse(File.ReadAllText(app.Configuration["Data"] ?? "data.json"))!.AsObject();
var users = data["users"]?.AsArray() ?? [];
var groups = data["groups"]?.AsArray() ?? [];
var pageSize = data["pageSize"]?.GetValue<int>() ?? 100;
var tokens = new ConcurrentDictionary<string, DateTimeOffset>();

string? Str(JsonNode? node, string name) => node?[name]?.GetValue<string>();
IResult TokenError(string error, string description) =>
    Results.Json(new { error, error_description = description }, statusCode: 401);
IResult GraphError(int status, string code, string message) =>
    Results.Json(new { error = new { code, message } }, statusCode: status);
bool Authorized(HttpRequest request) =>
    request.Headers.Authorization.ToString() is var h && h.StartsWith("Bearer ") &&
    tokens.TryGetValue(h[7..], out var expires) && expires > DateTimeOffset.UtcNow;
JsonObject Project(JsonNode node, string? select, string type)
{
    var fields = select?.Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries);
    var result = new JsonObject { ["@odata.type"] = type };
    foreach (var (key, value) in node.AsObject())
        if (key != "memberIds" && (fields is null || fields.Contains(key)))
            result[key] = value?.DeepClone();
    return result;
}
IResult Page(HttpRequest request, List<JsonObject> items)
{
    var skip = int.TryParse(request.Query["$skiptoken"], out var s) ? s : 0;
    var result = new JsonObject { ["value"] = new JsonArray(items.Skip(skip).Take(pageSize).ToArray<JsonNode?>()) };
    if (skip + pageSize < items.Count)
    {
        var query = request.Query.Where(q => q.Key != "$skiptoken").Select(q => $"{q.Key}={Uri.EscapeDataString(q.Value!)}")
            .Append($"$skiptoken={skip + pageSize}");
        result["@odata.nextLink"] = $"{request.Scheme}://{request.Host}{request.Path}?{string.Join("&", query)}";
    }
    return Results.Json(result);
}
bool ValidAssertion(string assertion, JsonNode client, string tokenUrl)
{
    var parts = assertion.Split('.');
    if (parts.Length != 3 || Str(client, "certificate") is not { } certificate) return false;
    var header = JsonNode.Parse(Base64Url.DecodeFromChars(parts[0]))!;
    var payload = JsonNode.Parse(Base64Url.DecodeFromChars(parts[1]))!;
    using var cert = X509CertificateLoader.LoadCertificate(Convert.FromBase64String(certificate));
    using var rsa = cert.GetRSAPublicKey()!;
    var padding = Str(header, "alg") == "PS256" ? RSASignaturePadding.Pss : RSASignaturePadding.Pkcs1;
    return rsa.VerifyData(Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]), Base64Url.DecodeFromChars(parts[2]),
               HashAlgorithmName.SHA256, padding)
           && Str(payload, "sub") == Str(client, "clientId") && Str(payload, "aud") == tokenUrl
           && DateTimeOffset.FromUnixTimeSeconds(long.Parse(payload["exp"]!.ToString())) > DateTimeOffset.UtcNow;
}

app.MapPost("/{tenant}/oauth2/v2.0/token", (string tenant, HttpRequest request) =>
{
    var form = request.Form;
    if (form["grant_type"] != "client_credentials") return TokenError("unsupported_grant_type", "Only client_credentials is supported.");
    var client = data["clients"]?.AsArray().FirstOrDefault(c => Str(c, "tenantId") == tenant && Str(c, "clientId") == form["client_id"]);
    if (client is null) return TokenError("unauthorized_client", $"Application '{form["client_id"]}' was not found in tenant '{tenant}'.");
    var valid = form.ContainsKey("client_assertion")
        ? ValidAssertion(form["client_assertion"]!, client, $"{request.Scheme}://{request.Host}{request.Path}")
        : Str(client, "clientSecret") is { } secret && secret == form["client_secret"];
    if (!valid) return TokenError("invalid_client", "Invalid client secret or client assertion.");
    var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
    tokens[token] = DateTimeOffset.UtcNow.AddHours(1);
    return Results.Json(new { token_type = "Bearer", expires_in = 3600, ext_expires_in = 3600, access_token = token });
});

app.MapGet("/v1.0/users", (HttpRequest request) =>
{
    if (!Authorized(request)) return GraphError(401, "InvalidAuthenticationToken", "Access token is empty or invalid.");
    var filter = request.Query["$filter"].ToString();
    if (filter is not ("" or "accountEnabled eq true")) return GraphError(400, "BadRequest", $"Unsupported filter '{filter}'.");
    return Page(request, users.Where(u => filter == "" || u?["accountEnabled"]?.GetValue<bool>() == true)
        .Select(u => Project(u!, request.Query["$select"], "#microsoft.graph.user")).ToList());
});

app.MapGet("/v1.0/groups", (HttpRequest request) => Authorized(request)
    ? Page(request, groups.Select(g => Project(g!, request.Query["$select"], "#microsoft.graph.group")).ToList())
    : GraphError(401, "InvalidAuthenticationToken", "Access token is empty or invalid."));

app.MapGet("/v1.0/groups/{id}/members", (string id, HttpRequest request) =>
{
    if (!Authorized(request)) return GraphError(401, "InvalidAuthenticationToken", "Access token is empty or invalid.");
    var group = groups.FirstOrDefault(g => Str(g, "id") == id);
    if (group is null) return GraphError(404, "Request_ResourceNotFound", $"Resource '{id}' does not exist.");
    var members = (group["memberIds"]?.AsArray() ?? []).Select(m => m!.GetValue<string>())
        .Select(m => users.FirstOrDefault(u => Str(u, "id") == m) is { } u
            ? Project(u, request.Query["$select"], "#microsoft.graph.user")
            : groups.FirstOrDefault(g => Str(g, "id") == m) is { } g ? Project(g, request.Query["$select"], "#microsoft.graph.group") : null)
        .OfType<JsonObject>().ToList();
    return Page(request, members);
});

app.Run();
