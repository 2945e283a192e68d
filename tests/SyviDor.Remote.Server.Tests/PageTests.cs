using System.Net;
using Microsoft.Extensions.DependencyInjection;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Tests;

/// <summary>
/// The Blazor pages' jobs: each page as the server renders it, and each page action through the service or endpoint
/// the page calls. In the server collection, as settings set by other tests there are process-wide.
/// </summary>
[Collection(nameof(ServerCollection))]
public class PageTests(ServerFixture server)
{
    private string Host => server.Settings["Database:Host"];
    private string Password => server.Settings["Database:Password"];

    private async Task<HttpClient> CookieLoginAsync(HttpClient client)
    {
        var login = await client.Call("POST", "/api/auth/cookielogin", new { email = ServerFixture.AdminEmail, password = ServerFixture.AdminPassword });
        Assert.Equal(HttpStatusCode.Found, login.Status);
        return client;
    }

    [Fact]
    public async Task Setup_wizard_turns_a_fresh_server_into_one_that_starts_set_up_after_a_restart()
    {
        var folder = SetupServer.NewFolder();
        var name = "Syvidor_Test_" + Guid.NewGuid().ToString("N");
        await using (var fresh = new SetupServer(folder))
        {
            Assert.Contains("Welcome to SyviDor Easy Connect Server!", await fresh.CreateClient().GetStringAsync("/setup"));
            var setup = fresh.Setup;
            Assert.False(await setup.IsCompleted());
            Assert.Contains("postgres", await setup.GetDatabases(Host, 5432, "postgres", Password));

            var database = await setup.CreateNewDatabase(Host, 5432, "postgres", Password, name);
            Assert.Equal(name.ToLowerInvariant(), database);
            Assert.Equal(DatabaseStatus.IsEmpty, await setup.GetDatabaseStatus(Host, 5432, "postgres", Password, database));
            await setup.UpdateConnectionString(Host, 5432, "postgres", Password, database);
            var masterKey = setup.GenerateNewMasterKey();
            await setup.UpdateMasterKey(masterKey);
            await setup.UpdateAdminUserOptions(new() { EmailAddress = "first@example.com", Password = "First-Password-1" });

            // Off Windows the finish step cannot restart the server and says to restart it by hand.
            Assert.False(await setup.RestartThisService());
            Assert.DoesNotContain(masterKey, await File.ReadAllTextAsync(Path.Combine(folder, "appsettings.Testing.json")));
        }

        await using var restarted = new SetupServer(folder);
        var login = await restarted.CreateClient().Call("POST", "/api/auth/login", new { email = "first@example.com", password = "First-Password-1" });

        Assert.Equal(HttpStatusCode.OK, login.Status);
        Assert.True(await restarted.Setup.IsCompleted());
        Directory.Delete(folder, true);
        await using var connection = new Npgsql.NpgsqlConnection($"Host={Host};Username=postgres;Password={Password};Database=postgres");
        await connection.OpenAsync();
        await new Npgsql.NpgsqlCommand($"DROP DATABASE \"{name.ToLowerInvariant()}\" WITH (FORCE)", connection).ExecuteNonQueryAsync();
    }

    [Fact]
    public async Task Create_database_refuses_a_name_that_is_no_plain_identifier() =>
        await Assert.ThrowsAsync<InvalidOperationException>(() => server.Services.GetRequiredService<ISetupService>()
            .CreateNewDatabase(Host, 5432, "postgres", Password, "x; DROP DATABASE postgres"));

    [Fact]
    public async Task Admin_pages_need_a_login_made_and_ended_through_the_endpoints_the_auth_pages_call()
    {
        var client = server.CreateClient(new() { AllowAutoRedirect = false });
        Assert.Contains("Email address", await client.GetStringAsync("/auth"));
        Assert.EndsWith("/auth", (await client.GetAsync("/admin/database")).Headers.Location!.OriginalString);

        await CookieLoginAsync(client);
        Assert.Equal(HttpStatusCode.OK, (await client.GetAsync("/admin/database")).StatusCode);

        Assert.Equal("/auth", (await client.GetAsync("/api/auth/cookielogout?returnUrl=/auth")).Headers.Location!.OriginalString);
        Assert.Equal(HttpStatusCode.Found, (await client.GetAsync("/admin/database")).StatusCode);
    }

    [Theory]
    [InlineData("/", "Use the menu on the left to administer")]
    [InlineData("/admin/database", "The PostgreSQL database in which all data is stored.")]
    [InlineData("/admin/webserver", "How the server is reached by clients and browsers.")]
    [InlineData("/admin/license", "limited to one employee and one vault item.")]
    [InlineData("/admin/auth", "Let employees log in through an OpenID Connect identity provider.")]
    [InlineData("/about", "Open-source software used")]
    public async Task Each_page_renders_what_it_is_for(string route, string text)
    {
        var client = await CookieLoginAsync(server.CreateClient(new() { AllowAutoRedirect = false }));

        Assert.Contains(text, await client.GetStringAsync(route));
    }

    [Fact]
    public async Task Licence_activation_is_refused_by_the_licence_server_and_the_limits_stay()
    {
        await using var licenceServer = await StandIn.StartAsync("LicenseServer", _ => []);
        using var settings = StandIn.Configure(server, ("Application__LicenseServerUrl", licenceServer.Url));
        var licenses = server.Services.GetRequiredService<ILicenseService>();

        var refused = await Assert.ThrowsAsync<InvalidOperationException>(() => licenses.ActivateLicense("ABCD-1234-EFGH"));
        var license = licenses.GetCurrentLicense();

        Assert.Contains("The licence key is not valid.", refused.Message);
        Assert.Equal((LicenseType.Unlicensed, 1, 1), (license.Type, license.EmployeeLimit, license.VaultItemLimit));
    }

    [Fact]
    public async Task Single_sign_on_settings_saved_by_the_oidc_page_send_logins_to_the_provider()
    {
        await using var provider = await StandIn.StartAsync("OidcProvider", _ => ["--ClientId", "syvidor"]);
        var folder = SetupServer.NewFolder();
        await using var setupServer = new SetupServer(folder);
        var client = setupServer.CreateClient();

        await setupServer.Setup.UpdateAuthOptions(new() { Authority = provider.Url, ClientId = "syvidor", OidcPolicy = new() { ValidateEndpoints = true } });
        for (var i = 0; i < 50 && !(await client.Call("GET", "/api/about")).Body.GetProperty("auth").GetProperty("singleSignOnConfigured").GetBoolean(); i++)
            await Task.Delay(100);
        var start = await client.Call("POST", "/api/auth/start-external-login", new { clientType = "Web" });

        Assert.StartsWith(provider.Url + "/authorize?", start.Body.GetProperty("authorizeUrl").GetString());
        Directory.Delete(folder, true);
    }

    [Fact]
    public async Task About_page_lists_the_open_source_packages_of_the_sbom()
    {
        var software = await server.Services.GetRequiredService<IOpenSourceSoftwareService>().GetSoftware();

        Assert.Contains(software, s => s is { Name: "Marten", Version: "9.59.0" });
        Assert.Contains(software, s => s.Name == "IdentityModel.OidcClient");
        Assert.DoesNotContain(software, s => s.Name.StartsWith("Microsoft."));
    }

    [Fact]
    public async Task Change_language_sets_the_culture_cookie_and_the_page_comes_back_in_that_language()
    {
        var client = server.CreateClient(new() { AllowAutoRedirect = false });
        var response = await client.GetAsync("/localization/change-language?language=de&returnUrl=/about");

        Assert.Equal("/about", response.Headers.Location?.OriginalString);
        Assert.StartsWith(".AspNetCore.Culture=c%3Dde%7Cuic%3Dde", response.Headers.GetValues("Set-Cookie").Single());
        var page = await client.GetStringAsync("/about");
        Assert.Contains("<html lang=\"de\">", page);
        Assert.Contains(">Kontakt<", page);
    }

    [Theory]
    [InlineData("fr", "/about", "/about", false)]
    [InlineData("de", "//elsewhere.example/", "/", true)]
    public async Task Change_language_takes_only_known_languages_and_local_return_urls(string language, string returnUrl, string location, bool cookie)
    {
        var response = await server.CreateClient(new() { AllowAutoRedirect = false })
            .GetAsync($"/localization/change-language?language={language}&returnUrl={Uri.EscapeDataString(returnUrl)}");

        Assert.Equal(location, response.Headers.Location?.OriginalString);
        Assert.Equal(cookie, response.Headers.Contains("Set-Cookie"));
    }
}
