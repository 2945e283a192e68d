// Stand-in for the Riverbird web service, as far as the server's Riverbird import calls it:
// POST REST/Login, REST/GetDeviceRemoteInformationByFilter and REST/Logout. Answers carry
// "Status" (0 = success), "Message" and "Result" like the service.
// Run: dotnet run -- --urls http://127.0.0.1:PORT --Data data.json
// data.json: { "users": [{ "username", "password" }],
//   "devices": [{ "I3D", "CustomerID", "CustomerName", "CustomerSiteID", "CustomerSiteName", "DeviceClass",
//     "DeviceGUID", "DeviceName", "IPAddresses", "LongComment", "PublicIPAddress", "ShortComment",
//     "SupremoClientID", "SupremoClientPassword", "TeamviewerClientID" }] }
// Application GUIDs are not checked against a list (any non-empty one is taken).
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Nodes;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
var data = JsonNode.Parse(File.ReadAllText(app.Configuration["Data"] ?? "data.json"))!;
var sessions = new ConcurrentDictionary<string, string>();
var json = new JsonSerializerOptions(); // names as the service writes them: Status, Message, Result

string? Str(JsonNode? node, string name) =>
    node?.AsObject().FirstOrDefault(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase)).Value?.ToString();
IResult Fail(int status, string message) => Results.Json(new { Status = status, Message = message, Result = (object?)null }, json);

app.MapPost("/REST/Login", (JsonObject body) =>
{
    if (string.IsNullOrWhiteSpace(Str(body, "applicationGuid"))) return Fail(3, "Unknown application.");
    var user = data["users"]?.AsArray().FirstOrDefault(u =>
        string.Equals(Str(u, "username"), Str(body, "username"), StringComparison.OrdinalIgnoreCase) && Str(u, "password") == Str(body, "password"));
    if (user is null) return Fail(1, "Login failed: wrong username or password.");
    var token = Guid.NewGuid().ToString();
    sessions[token] = Str(user, "username")!;
    return Results.Json(new { Status = 0, Message = "", Result = new[] { token } }, json);
});

app.MapPost("/REST/GetDeviceRemoteInformationByFilter", (JsonObject body) =>
    sessions.ContainsKey(Str(body, "authToken") ?? "")
        ? Results.Json(new { Status = 0, Message = "", Result = data["devices"] ?? new JsonArray() }, json)
        : Fail(2, "Invalid or expired authToken."));

app.MapPost("/REST/Logout", (JsonObject body) =>
    sessions.TryRemove(Str(body, "authToken") ?? "", out _)
        ? Results.Json(new { Status = 0, Message = "", Result = Array.Empty<object>() }, json)
        : Fail(2, "Invalid or expired authToken."));

app.Run();
