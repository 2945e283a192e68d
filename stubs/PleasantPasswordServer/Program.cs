// Stands in for a Pleasant Password Server as PleasantPasswordService calls it: OAuth 2 authorization code
// login with PKCE (a sign-in form), token refresh, and the REST API api/v5/rest (folder tree, entry, password,
// create entry and folder, update entry). Users, folders and entries live in a JSON file (--Data, default
// pleasant-data.json) that is written back on every change; --User and --Password add a user.
// --TokenLifetime sets the access token's seconds (default 3600).
// Start: dotnet run -- --urls http://127.0.0.1:5083 --Data data.json --User alice --Password secret
using System.Collections.Concurrent;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Microsoft.AspNetCore.WebUtilities;

var app = WebApplication.CreateBuilder(args).Build();
var json = new JsonSerializerOptions(JsonSerializerDefaults.Web) { WriteIndented = true };
var dataPath = app.Configuration["Data"] ?? "pleasant-data.json";
var data = File.Exists(dataPath) ? JsonSerializer.Deserialize<Data>(File.ReadAllText(dataPath), json)! : new Data();
if (app.Configuration["User"] is { } newUser && data.Users.All(u => u.Username != newUser))
    data.Users.Add(new User(newUser, app.Configuration["Password"] ?? ""));
var lifetime = int.TryParse(app.Configuration["TokenLifetime"], out var seconds) ? seconds : 3600;
var codes = new ConcurrentDictionary<string, (string User, string ClientId, string RedirectUri, string Challenge)>();
var accessTokens = new ConcurrentDictionary<string, (string User, DateTimeOffset Expires)>();
var refreshTokens = new ConcurrentDictionary<string, (string User, string ClientId)>();
Save();

app.MapGet("/OAuth2/Authorize", (HttpRequest request) => LoginForm(request.Query.ToDictionary(q => q.Key, q => q.Value.ToString()), null));
app.MapPost("/OAuth2/Authorize", (HttpRequest request) =>
{
    var form = request.Form.ToDictionary(f => f.Key, f => f.Value.ToString());
    if (form.GetValueOrDefault("response_type") != "code" || !Uri.TryCreate(form.GetValueOrDefault("redirect_uri"), UriKind.Absolute, out _))
        return Results.BadRequest(new { error = "invalid_request" });
    var user = data.Users.FirstOrDefault(u => u.Username == form.GetValueOrDefault("username") && u.Password == form.GetValueOrDefault("password"));
    if (user == null)
        return LoginForm(form, "The user name or password is incorrect.");
    var code = NewToken();
    codes[code] = (user.Username, form.GetValueOrDefault("client_id", ""), form["redirect_uri"], form.GetValueOrDefault("code_challenge", ""));
    return Results.Redirect(QueryHelpers.AddQueryString(form["redirect_uri"], new Dictionary<string, string?> { ["code"] = code, ["state"] = form.GetValueOrDefault("state") }));
});

app.MapPost("/OAuth2/Token", (HttpRequest request) =>
{
    var form = request.Form;
    string user, clientId = form["client_id"].ToString();
    if (form["grant_type"] == "authorization_code")
    {
        var verifier = Encoding.ASCII.GetBytes(form["code_verifier"].ToString());
        if (!codes.TryRemove(form["code"].ToString(), out var grant) || grant.ClientId != clientId || grant.RedirectUri != form["redirect_uri"] ||
            grant.Challenge != Convert.ToBase64String(SHA256.HashData(verifier)).TrimEnd('=').Replace('+', '-').Replace('/', '_'))
            return Results.BadRequest(new { error = "invalid_grant" });
        user = grant.User;
    }
    else if (form["grant_type"] == "refresh_token" && refreshTokens.TryGetValue(form["refresh_token"].ToString(), out var refresh) && refresh.ClientId == clientId)
        user = refresh.User;
    else
        return Results.BadRequest(new { error = "invalid_grant" });
    // A refresh token stays valid (no rotation) and is sent again with each new access token.
    var (access, refreshToken) = (NewToken(), form["grant_type"] == "refresh_token" ? form["refresh_token"].ToString() : NewToken());
    accessTokens[access] = (user, DateTimeOffset.UtcNow.AddSeconds(lifetime));
    refreshTokens[refreshToken] = (user, clientId);
    return Results.Json(new { access_token = access, token_type = "bearer", expires_in = lifetime, refresh_token = refreshToken });
});

var api = app.MapGroup("/api/v5/rest").AddEndpointFilter(async (context, next) =>
{
    var header = context.HttpContext.Request.Headers.Authorization.ToString();
    return header.StartsWith("Bearer ") && accessTokens.TryGetValue(header[7..], out var token) && token.Expires > DateTimeOffset.UtcNow
        ? await next(context)
        : Results.Json(new { message = "Authorization has been denied for this request." }, statusCode: 401);
});
api.MapGet("/folders", () => Results.Json(View(data.Root), json));
api.MapGet("/entries/{id:guid}", (Guid id) => FindEntry(id) is { } e ? Results.Json(View(e), json) : Missing("entry"));
api.MapGet("/entries/{id:guid}/password", (Guid id, string? comment) =>
{
    if (FindEntry(id) is not { } entry)
        return Missing("entry");
    app.Logger.LogInformation("Password of {Entry} read, comment: {Comment}", entry.Name, comment);
    return Results.Json(entry.Password);
});
api.MapPost("/entries", (NewEntry request) =>
{
    if (FindFolder(data.Root, request.GroupId) is not { } folder)
        return Missing("folder");
    var entry = new Entry { Id = Guid.NewGuid(), Name = request.Name, Username = request.Username ?? "", Password = request.Password ?? "", Notes = request.Notes, Url = request.Url ?? "" };
    lock (data) folder.Credentials.Add(entry);
    Save();
    return Results.Json(entry.Id);
});
api.MapPatch("/entries/{id:guid}", (Guid id, EntryChanges changes) =>
{
    if (FindEntry(id) is not { } entry)
        return Missing("entry");
    lock (data)
    {
        entry.Name = changes.Name ?? entry.Name;
        entry.Username = changes.Username ?? entry.Username;
        entry.Password = changes.Password ?? entry.Password;
        entry.Notes = changes.Notes ?? entry.Notes;
        entry.Url = changes.Url ?? entry.Url;
    }
    Save();
    return Results.NoContent();
});
api.MapPost("/folders", (NewFolder request) =>
{
    if (FindFolder(data.Root, request.ParentId) is not { } parent)
        return Missing("folder");
    var folder = new Folder { Id = Guid.NewGuid(), Name = request.Name, Notes = request.Notes ?? "" };
    lock (data) parent.Children.Add(folder);
    Save();
    return Results.Json(folder.Id);
});
app.Run();

static string NewToken() => Convert.ToHexString(RandomNumberGenerator.GetBytes(32));

static IResult Missing(string what) => Results.Json(new { message = $"Cannot find the requested {what}." }, statusCode: 404);

static IResult LoginForm(Dictionary<string, string> query, string? error)
{
    var fields = string.Concat(query.Where(q => q.Key is not ("username" or "password"))
        .Select(q => $"<input type=\"hidden\" name=\"{WebUtility.HtmlEncode(q.Key)}\" value=\"{WebUtility.HtmlEncode(q.Value)}\">"));
    return Results.Content($"<!DOCTYPE html><html><body><form method=\"post\">{fields}<p>{WebUtility.HtmlEncode(error)}</p>" +
        "<input name=\"username\" placeholder=\"User name\"> <input name=\"password\" type=\"password\" placeholder=\"Password\"> " +
        "<button type=\"submit\">Sign in</button></form></body></html>", "text/html", statusCode: error == null ? 200 : 401);
}

static object View(object item) => item switch
{
    Folder f => new { f.Id, f.Name, f.Notes, Children = f.Children.Select(View), Credentials = f.Credentials.Select(View) },
    Entry e => new { e.Id, e.Name, e.Username, e.Url, e.Notes, e.TotpIssuer, e.TotpSecret, e.TotpDigits, e.TotpPeriod, e.Expires },
    _ => item
};

static Folder? FindFolder(Folder folder, Guid id) =>
    folder.Id == id ? folder : folder.Children.Select(c => FindFolder(c, id)).FirstOrDefault(f => f != null);

Entry? FindEntry(Guid id) => Flatten(data.Root).SelectMany(f => f.Credentials).FirstOrDefault(e => e.Id == id);

static IEnumerable<Folder> Flatten(Folder folder) => folder.Children.SelectMany(Flatten).Prepend(folder);

void Save()
{
    lock (data) File.WriteAllText(dataPath, JsonSerializer.Serialize(data, json));
}

record User(string Username, string Password);
record NewEntry(Guid GroupId, string Name, string? Username, string? Password, string? Notes, string? Url);
record EntryChanges(string? Name, string? Username, string? Password, string? Notes, string? Url);
record NewFolder(Guid ParentId, string Name, string? Notes);

class Data
{
    public List<User> Users { get; set; } = [];
    public Folder Root { get; set; } = new() { Id = Guid.NewGuid(), Name = "Root" };
}

class Folder
{
    public Guid Id { get; set; }
    public string Name { get; set; } = "";
    public string Notes { get; set; } = "";
    public List<Folder> Children { get; set; } = [];
    public List<Entry> Credentials { get; set; } = [];
}

class Entry
{
    public Guid Id { get; set; }
    public string Name { get; set; } = "";
    public string Username { get; set; } = "";
    public string Password { get; set; } = "";
    public string Url { get; set; } = "";
    public string? Notes { get; set; }
    public string? TotpIssuer { get; set; }
    public string? TotpSecret { get; set; }
    public int? TotpDigits { get; set; }
    public int? TotpPeriod { get; set; }
    public DateTimeOffset? Expires { get; set; }
}
