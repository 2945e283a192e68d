using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Npgsql;

namespace SyviDor.Remote.Server.Tests;

/// <summary>
/// The real server in-process against a fresh database on the local PostgreSQL, set up as its
/// start expects: database settings, master key and the first admin user from configuration.
/// </summary>
public sealed class ServerFixture : WebApplicationFactory<Program>
{
    public const string AdminEmail = "admin@example.com";
    public const string AdminPassword = "Admin-Password-1";
    public static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web);

    public string DatabaseName { get; } = "syvidor_test_" + Guid.NewGuid().ToString("N");
    public Dictionary<string, string> Settings { get; }

    public ServerFixture()
    {
        var host = Environment.GetEnvironmentVariable("TEST_PG_HOST") ?? "127.0.0.1";
        var password = Environment.GetEnvironmentVariable("TEST_PG_PASSWORD") ?? "postgres";
        using (var connection = new NpgsqlConnection($"Host={host};Username=postgres;Password={password};Database=postgres"))
        {
            connection.Open();
            using var command = new NpgsqlCommand($"CREATE DATABASE \"{DatabaseName}\"", connection);
            command.ExecuteNonQuery();
        }

        // Settings of this server only (not process-wide), so a server started without them (SetupServer) has no database.
        Settings = new()
        {
            ["Database:Host"] = host, ["Database:Port"] = "5432", ["Database:Username"] = "postgres", ["Database:Password"] = password,
            ["Database:Database"] = DatabaseName, ["Application:MasterKey"] = "test-master-key-0123456789-test-master-key-0123456789-abcdefghij",
            ["SetupAdminUser:EmailAddress"] = AdminEmail, ["SetupAdminUser:Password"] = AdminPassword
        };
        Environment.SetEnvironmentVariable("Microsoft365__GraphBaseUrl", $"https://127.0.0.1:{StandIn.GraphPort}/v1.0");
        Environment.SetEnvironmentVariable("Microsoft365__AuthorityHost", $"https://127.0.0.1:{StandIn.GraphPort}");
    }

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseEnvironment("Testing");
        builder.UseContentRoot(AppContext.BaseDirectory);
        foreach (var (key, value) in Settings)
            builder.UseSetting(key, value);
    }

    public override async ValueTask DisposeAsync()
    {
        await base.DisposeAsync();
        NpgsqlConnection.ClearAllPools();
        await using var connection = new NpgsqlConnection($"Host={Settings["Database:Host"]};Username=postgres;Password={Settings["Database:Password"]};Database=postgres");
        await connection.OpenAsync();
        await using var command = new NpgsqlCommand($"DROP DATABASE IF EXISTS \"{DatabaseName}\" WITH (FORCE)", connection);
        await command.ExecuteNonQueryAsync();
    }

    /// <summary>A client logged in through POST /api/auth/login with the bearer token it returns.</summary>
    public async Task<HttpClient> LoginAsync(string email = AdminEmail, string password = AdminPassword)
    {
        var client = CreateClient();
        var response = await client.PostAsJsonAsync("/api/auth/login", new { email, password });
        response.EnsureSuccessStatusCode();
        var token = (await response.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("accessToken").GetString();
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
        return client;
    }
}

[CollectionDefinition(nameof(ServerCollection))]
public class ServerCollection : ICollectionFixture<ServerFixture>;

/// <summary>JSON calls answering status, headers and body; update bodies shaped as the client's API services send them.</summary>
public static class JsonApi
{
    public static async Task<(System.Net.HttpStatusCode Status, JsonElement Body, HttpResponseMessage Response)> Call(this HttpClient client, string method, string url, object? body = null)
    {
        var response = await client.SendAsync(new HttpRequestMessage(new HttpMethod(method), url) { Content = body is null ? null : JsonContent.Create(body) });
        var text = await response.Content.ReadAsStringAsync();
        return (response.StatusCode, text.Length == 0 ? default : JsonDocument.Parse(text).RootElement.Clone(), response);
    }

    /// <summary>POST that must answer 201; returns the created entity's id.</summary>
    public static async Task<string> Create(this HttpClient client, string url, object body)
    {
        var (status, json, _) = await client.Call("POST", url, body);
        Assert.True(status == System.Net.HttpStatusCode.Created, $"{url}: {status} {json}");
        return json.GetProperty("value").GetProperty("id").GetString()!;
    }

    /// <summary>Every UpdateValue field of T as unchanged ({hasValue:false}) except the given ones.</summary>
    public static Dictionary<string, object?> Upd<T>(params (string Name, object? Value)[] set)
    {
        var body = typeof(T).GetConstructors()[0].GetParameters().Where(p => p.ParameterType.Name.StartsWith("UpdateValue"))
            .ToDictionary(p => JsonNamingPolicy.CamelCase.ConvertName(p.Name!), _ => (object?)new { hasValue = false });
        foreach (var (name, value) in set) body[name] = new { hasValue = true, value };
        return body;
    }

    /// <summary>Reads one value from the test database, for checks only.</summary>
    public static async Task<object?> Scalar(this ServerFixture server, string sql, params object[] args)
    {
        await using var connection = new NpgsqlConnection($"Host={server.Settings["Database:Host"]};Username=postgres;Password={server.Settings["Database:Password"]};Database={server.DatabaseName}");
        await connection.OpenAsync();
        await using var command = new NpgsqlCommand(sql, connection);
        foreach (var arg in args) command.Parameters.Add(new NpgsqlParameter { Value = arg });
        return await command.ExecuteScalarAsync();
    }
}
