// Stands in for the OpenID Connect provider at Auth:Authority that ExternalLoginService (IdentityModel.OidcClient)
// signs in with: discovery, authorize (approves the configured test user at once), token (authorization code
// with PKCE; id_token signed RS256 with a key made at start), userinfo and keys. The issuer is the address it
// is called at, so Auth:Authority must be that address (http is accepted on loopback only by the client).
// --Email, --GivenName, --FamilyName set the test user; --ClientId, when given, is the only client accepted.
// Start: dotnet run -- --urls http://127.0.0.1:5084 --Email alice@example.com --GivenName Alice --FamilyName Smith
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Microsoft.AspNetCore.WebUtilities;

var app = WebApplication.CreateBuilder(args).Build();
var config = app.Configuration;
var email = config["Email"] ?? "test.user@example.com";
var user = new Dictionary<string, object>
{
    ["sub"] = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(email)))[..32],
    ["email"] = email,
    ["given_name"] = config["GivenName"] ?? "Test",
    ["family_name"] = config["FamilyName"] ?? "User"
};
using var rsa = RSA.Create(2048);
var keyId = Base64Url(SHA256.HashData(rsa.ExportRSAPublicKey()))[..16];
var codes = new ConcurrentDictionary<string, (string ClientId, string RedirectUri, string? Challenge, string? Nonce)>();
var accessTokens = new ConcurrentDictionary<string, DateTimeOffset>();

string Issuer(HttpRequest request) => $"{request.Scheme}://{request.Host}{request.PathBase}";

app.MapGet("/.well-known/openid-configuration", (HttpRequest request) =>
{
    var issuer = Issuer(request);
    return Results.Json(new Dictionary<string, object>
    {
        ["issuer"] = issuer,
        ["authorization_endpoint"] = issuer + "/authorize",
        ["token_endpoint"] = issuer + "/token",
        ["userinfo_endpoint"] = issuer + "/userinfo",
        ["jwks_uri"] = issuer + "/jwks",
        ["response_types_supported"] = new[] { "code" },
        ["subject_types_supported"] = new[] { "public" },
        ["id_token_signing_alg_values_supported"] = new[] { "RS256" },
        ["scopes_supported"] = new[] { "openid", "email", "profile" },
        ["code_challenge_methods_supported"] = new[] { "S256" },
        ["grant_types_supported"] = new[] { "authorization_code" }
    });
});

app.MapGet("/jwks", () =>
{
    var key = rsa.ExportParameters(false);
    return Results.Json(new { keys = new[] { new { kty = "RSA", use = "sig", alg = "RS256", kid = keyId, n = Base64Url(key.Modulus!), e = Base64Url(key.Exponent!) } } });
});

app.MapGet("/authorize", (HttpRequest request, string? response_type, string? client_id, string? redirect_uri, string? state,
    string? code_challenge, string? code_challenge_method, string? nonce, string? scope) =>
{
    if (!Uri.TryCreate(redirect_uri, UriKind.Absolute, out _) || string.IsNullOrEmpty(client_id))
        return Results.BadRequest(new { error = "invalid_request", error_description = "client_id and redirect_uri are required" });
    var error = response_type != "code" ? "unsupported_response_type"
        : config["ClientId"] is { } allowed && allowed != client_id ? "unauthorized_client"
        : scope?.Split(' ').Contains("openid") != true ? "invalid_scope"
        : code_challenge != null && code_challenge_method != "S256" ? "invalid_request"
        : null;
    var answer = new Dictionary<string, string?> { ["state"] = state, ["iss"] = Issuer(request) };
    if (error != null)
        answer["error"] = error;
    else
    {
        var code = NewToken();
        codes[code] = (client_id, redirect_uri!, code_challenge, nonce);
        answer["code"] = code;
    }
    return Results.Redirect(QueryHelpers.AddQueryString(redirect_uri!, answer));
});

app.MapPost("/token", (HttpRequest request) =>
{
    var form = request.Form;
    if (form["grant_type"] != "authorization_code" || !codes.TryRemove(form["code"].ToString(), out var grant) ||
        grant.ClientId != form["client_id"] || grant.RedirectUri != form["redirect_uri"] ||
        (grant.Challenge != null && grant.Challenge != Base64Url(SHA256.HashData(Encoding.ASCII.GetBytes(form["code_verifier"].ToString())))))
        return Results.BadRequest(new { error = "invalid_grant" });

    var now = DateTimeOffset.UtcNow;
    var claims = new Dictionary<string, object>(user)
    {
        ["iss"] = Issuer(request), ["aud"] = grant.ClientId, ["iat"] = now.ToUnixTimeSeconds(), ["exp"] = now.AddMinutes(5).ToUnixTimeSeconds()
    };
    if (grant.Nonce != null)
        claims["nonce"] = grant.Nonce;
    var accessToken = NewToken();
    accessTokens[accessToken] = now.AddHours(1);
    return Results.Json(new { access_token = accessToken, token_type = "Bearer", expires_in = 3600, id_token = Sign(claims) });
});

app.MapGet("/userinfo", (HttpRequest request) =>
{
    var header = request.Headers.Authorization.ToString();
    return header.StartsWith("Bearer ") && accessTokens.TryGetValue(header[7..], out var expires) && expires > DateTimeOffset.UtcNow
        ? Results.Json(user)
        : Results.Unauthorized();
});
app.Run();

string Sign(Dictionary<string, object> claims)
{
    var content = Base64Url(JsonSerializer.SerializeToUtf8Bytes(new { alg = "RS256", typ = "JWT", kid = keyId })) + "." +
                  Base64Url(JsonSerializer.SerializeToUtf8Bytes(claims));
    return content + "." + Base64Url(rsa.SignData(Encoding.ASCII.GetBytes(content), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
}

static string NewToken() => Convert.ToHexString(RandomNumberGenerator.GetBytes(32));

static string Base64Url(byte[] bytes) => System.Buffers.Text.Base64Url.EncodeToString(bytes);
