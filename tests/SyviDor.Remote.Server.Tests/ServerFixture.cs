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

        Environment.SetEnvironmentVariable("Database__Host", host);
        Environment.SetEnvironmentVariable("Database__Port", "5432");
        Environment.SetEnvironmentVariable("Database__Username", "postgres");
        Environment.SetEnvironmentVariable("Database__Password", password);
        Environment.SetEnvironmentVariable("Database__Database", DatabaseName);
        Environment.SetEnvironmentVariable("Application__MasterKey", "test-master-key-0123456789-test-master-key-0123456789-abcdefghij");
        Environment.SetEnvironmentVariable("SetupAdminUser__EmailAddress", AdminEmail);
        Environment.SetEnvironmentVariable("SetupAdminUser__Password", AdminPassword);
    }

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseEnvironment("Testing");
        builder.UseContentRoot(AppContext.BaseDirectory);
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
