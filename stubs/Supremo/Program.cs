// Stands in for the Supremo API that SupremoService posts to (Application:SupremoApiUrl, path addPassphrase):
// it takes the BCrypt hash of a passphrase and answers a one-time code that stands for it.
// The server's API key is a hidden resource without a value here, so its calls stop before this one.
// Start: dotnet run -- --urls http://127.0.0.1:5085 (Application:SupremoApiUrl = http://127.0.0.1:5085/supremo/)
using System.Security.Cryptography;

var app = WebApplication.CreateBuilder(args).Build();

app.MapPost("/supremo/addPassphrase", (HttpRequest request, Passphrase body) =>
{
    if (string.IsNullOrEmpty(request.Headers["x-api-key"]))
        return Results.Json(new { message = "Missing API key" }, statusCode: StatusCodes.Status403Forbidden);
    if (string.IsNullOrEmpty(body.passphrase) || !body.passphrase.StartsWith("$2"))
        return Results.Json(new { message = "The passphrase must be a BCrypt hash" }, statusCode: StatusCodes.Status400BadRequest);
    return Results.Json(new { otp = RandomNumberGenerator.GetInt32(100_000_000, 1_000_000_000).ToString() });
});
app.Run();

record Passphrase(string? passphrase);
