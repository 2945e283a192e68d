// Stand-in for the TANSS API, as far as the server's TANSS export calls it: remote-support records
// under backend/api/remoteSupports/v1 (POST create, PUT list, DELETE by id), kept in memory.
// Requests need the header "apiToken: Bearer <token>" with the token given by --ApiToken.
// Answers use TANSS's envelope { "content", "error": { "localizedText" } }; times are Unix seconds.
// Run: dotnet run -- --urls http://127.0.0.1:PORT --ApiToken secret
using System.Collections.Concurrent;
using System.Text.Json.Nodes;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
var apiToken = app.Configuration["ApiToken"] ?? throw new InvalidOperationException("--ApiToken is required.");
var records = new ConcurrentDictionary<int, JsonObject>();
var nextId = 0;

IResult Error(int status, string text) => Results.Json(new { content = (object?)null, error = new { localizedText = text } }, statusCode: status);
app.Use(async (context, next) =>
{
    if (context.Request.Headers["apiToken"] != "Bearer " + apiToken)
        await Error(401, "Invalid API token.").ExecuteAsync(context);
    else
        await next();
});

var group = app.MapGroup("/backend/api/remoteSupports/v1");
group.MapPost("", (JsonObject body) =>
{
    if ((body["employeeId"]?.GetValue<int>() ?? 0) <= 0) return Error(400, "An employee is required.");
    if (body["startTime"] is null || body["endTime"] is null) return Error(400, "Start and end time are required.");
    var record = (JsonObject)body.DeepClone();
    record["id"] = Interlocked.Increment(ref nextId);
    foreach (var field in new[] { "companyId", "linkTypeId", "linkId" })
        record[field] ??= 0;
    records[record["id"]!.GetValue<int>()] = record;
    return Results.Json(new { content = record }, statusCode: 201);
});
group.MapPut("", (JsonObject filter) =>
    Results.Json(new { content = new JsonArray(records.Values.OrderBy(r => r["id"]!.GetValue<int>()).Select(r => (JsonNode)r.DeepClone()).ToArray()) }));
group.MapDelete("/{id:int}", (int id) =>
    records.TryRemove(id, out _) ? Results.NoContent() : Error(404, $"Remote support {id} not found."));

app.Run();
