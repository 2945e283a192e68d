// Stands in for the licence server that LicenseService asks (Application:LicenseServerUrl).
// It knows no licence key, so it refuses every activation and deactivation, as the real one does for
// an unknown key. Start: dotnet run -- --urls http://127.0.0.1:5081
var app = WebApplication.CreateBuilder(args).Build();

app.MapPost("/activate", (LicenseRequest request) => Refuse(request, "The licence key is not valid."));
app.MapPost("/deactivate", (LicenseRequest request) => Refuse(request, "The licence key is not activated."));
app.Run();

IResult Refuse(LicenseRequest request, string reason)
{
    app.Logger.LogInformation("Refused {Product} on {Machine}", request.ProductName, request.MachineName);
    return Results.Problem(reason, statusCode: StatusCodes.Status403Forbidden, title: "Licence refused");
}

record LicenseRequest(string? LicenseKey, string? ProductName, string? Version, string? MachineName);
