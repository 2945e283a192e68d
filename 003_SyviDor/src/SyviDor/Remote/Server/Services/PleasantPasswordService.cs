using System.Buffers.Text;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.WebUtilities;

namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Client of a Pleasant Password Server: OAuth 2 authorization code login with PKCE (the client's web
/// view catches the redirect to the loopback address) and its REST API. Pending logins stay in memory.
/// </summary>
public class PleasantPasswordService(IHttpClientFactory httpClientFactory, TimeProvider timeProvider) : IPleasantPasswordService
{
    private const string ClientId = "SyviDor";
    private const string RedirectUrl = "http://127.0.0.1/oauth2/callback";
    private readonly ConcurrentDictionary<string, string> _codeVerifiers = new();

    public (string authorizeUrl, string redirectUrl) StartLogin(string url)
    {
        var codeVerifier = Base64Url.EncodeToString(RandomNumberGenerator.GetBytes(32));
        var authorizeUrl = QueryHelpers.AddQueryString(Combine(url, "OAuth2/Authorize"), new Dictionary<string, string?>
        {
            ["response_type"] = "code",
            ["client_id"] = ClientId,
            ["redirect_uri"] = RedirectUrl,
            ["state"] = Guid.NewGuid().ToString("N"),
            ["code_challenge"] = Base64Url.EncodeToString(SHA256.HashData(Encoding.ASCII.GetBytes(codeVerifier))),
            ["code_challenge_method"] = "S256"
        });
        _codeVerifiers[authorizeUrl] = codeVerifier;
        return (authorizeUrl, RedirectUrl);
    }

    public async Task<(string accessToken, DateTimeOffset tokenExpiration, string refreshToken)> FinishLogin(string url, string authorizeUrl, string redirectedUrl)
    {
        var sent = QueryHelpers.ParseQuery(new Uri(authorizeUrl).Query);
        var received = QueryHelpers.ParseQuery(new Uri(redirectedUrl).Query);
        // Each login finishes once, with the state it was started with and a code.
        if (!_codeVerifiers.TryRemove(authorizeUrl, out var codeVerifier) || received["state"] != sent["state"] ||
            string.IsNullOrEmpty(received["code"]))
        {
            throw new PleasantPasswordServerAuthFailedException();
        }

        return await RequestToken(url, new()
        {
            ["grant_type"] = "authorization_code",
            ["code"] = received["code"]!,
            ["redirect_uri"] = RedirectUrl,
            ["client_id"] = ClientId,
            ["code_verifier"] = codeVerifier
        });
    }

    public Task<(string AccessToken, DateTimeOffset Expires, string RefreshToken)> RefreshToken(string url, string refreshToken) =>
        RequestToken(url, new() { ["grant_type"] = "refresh_token", ["refresh_token"] = refreshToken, ["client_id"] = ClientId });

    public async Task<PleasantPasswordFolder> GetFolders(string url, string accessToken) =>
        await Send<PleasantPasswordFolder>(HttpMethod.Get, url, accessToken, "folders");

    public async Task<string> GetPassword(string url, string accessToken, Guid entryId, string comment) =>
        await Send<string>(HttpMethod.Get, url, accessToken,
            QueryHelpers.AddQueryString($"entries/{entryId}/password", "comment", comment ?? string.Empty));

    public async Task<PleasantPasswordEntry> GetEntry(string url, string accessToken, Guid entryId) =>
        await Send<PleasantPasswordEntry>(HttpMethod.Get, url, accessToken, $"entries/{entryId}");

    public async Task<Guid> CreateEntry(string url, string accessToken, Guid folderId, string name, string username, string password, string notes) =>
        await Send<Guid>(HttpMethod.Post, url, accessToken, "entries",
            new { GroupId = folderId, Name = name, Username = username, Password = password, Notes = notes });

    public async Task<Guid> CreateFolder(string url, string accessToken, Guid parentFolderId, string name, string notes) =>
        await Send<Guid>(HttpMethod.Post, url, accessToken, "folders", new { ParentId = parentFolderId, Name = name, Notes = notes });

    public async Task UpdateEntry(string url, string accessToken, Guid entryId, string? name = null, string? username = null,
        string? password = null, string? notes = null, string? entryUrl = null)
    {
        // Only the given fields are sent, so the others keep their values.
        var changes = new JsonObject { ["Name"] = name, ["Username"] = username, ["Password"] = password, ["Notes"] = notes, ["Url"] = entryUrl };
        foreach (var key in changes.Where(f => f.Value is null).Select(f => f.Key).ToList())
        {
            changes.Remove(key);
        }

        await Send<JsonNode>(HttpMethod.Patch, url, accessToken, $"entries/{entryId}", changes);
    }

    private async Task<(string, DateTimeOffset, string)> RequestToken(string url, Dictionary<string, string> form)
    {
        using var client = httpClientFactory.CreateClient();
        using var response = await client.PostAsync(Combine(url, "OAuth2/Token"), new FormUrlEncodedContent(form));
        // A refused code or refresh token means the employee must sign in again.
        if (response.StatusCode is HttpStatusCode.BadRequest or HttpStatusCode.Unauthorized)
        {
            throw new PleasantPasswordServerAuthFailedException();
        }

        var json = await ReadJson<JsonNode>(response);
        return (json["access_token"]!.GetValue<string>(),
            timeProvider.GetUtcNow().AddSeconds(json["expires_in"]?.GetValue<int>() ?? 0),
            json["refresh_token"]?.GetValue<string>() ?? form.GetValueOrDefault("refresh_token") ?? string.Empty);
    }

    private async Task<T> Send<T>(HttpMethod method, string url, string accessToken, string path, object? content = null)
    {
        using var client = httpClientFactory.CreateClient();
        using var request = new HttpRequestMessage(method, Combine(url, "api/v5/rest/" + path));
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
        if (content != null)
        {
            request.Content = JsonContent.Create(content);
        }

        using var response = await client.SendAsync(request);
        return await ReadJson<T>(response);
    }

    private static async Task<T> ReadJson<T>(HttpResponseMessage response)
    {
        var body = await response.Content.ReadAsStringAsync();
        if (response.StatusCode == HttpStatusCode.Unauthorized)
        {
            throw new PleasantPasswordServerAuthFailedException();
        }

        if (!response.IsSuccessStatusCode)
        {
            string? message = null;
            try
            {
                message = JsonNode.Parse(body, new JsonNodeOptions { PropertyNameCaseInsensitive = true })?["message"]?.GetValue<string>();
            }
            catch (Exception)
            {
                // No JSON body: the status code alone describes the error.
            }

            throw new PleasantPasswordServerErrorResponseException(response.StatusCode, message);
        }

        return string.IsNullOrEmpty(body) ? default! : JsonSerializer.Deserialize<T>(body, JsonSerializerOptions.Web)!;
    }

    private static string Combine(string url, string path) => url.TrimEnd('/') + "/" + path;
}
