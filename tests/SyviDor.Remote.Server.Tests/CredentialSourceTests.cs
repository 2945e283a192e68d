using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.RegularExpressions;
using OtpNet;
using SyviDor.Remote.Server.Api.CredentialSources.Endpoints;
using SyviDor.Remote.Server.Api.CredentialSources.Endpoints.Actions;
using SyviDor.Remote.Server.Api.VaultItems.Endpoints;

namespace SyviDor.Remote.Server.Tests;

/// <summary>Credential sources against the Pleasant Password Server stand-in and the Keeper store of the SDK stand-in.</summary>
[Collection(nameof(ServerCollection))]
public class CredentialSourceTests(ServerFixture server)
{
    internal const string TotpSecret = "JBSWY3DPEHPK3PXP", PleasantPassword = "Alice-Pass-1";
    internal static readonly Guid ServersId = Guid.NewGuid(), PortalId = Guid.NewGuid(), OldId = Guid.NewGuid();

    // Root/Servers: a web portal with TOTP, a router without URL and an expired entry.
    private static readonly string PleasantData = JsonSerializer.Serialize(new
    {
        root = new
        {
            id = Guid.NewGuid(), name = "Root",
            children = new[]
            {
                new
                {
                    id = ServersId, name = "Servers",
                    credentials = new object[]
                    {
                        new { id = PortalId, name = "Web portal", username = "web-admin", password = "Portal-Pass-1", url = "https://portal.example.com", totpSecret = TotpSecret },
                        new { id = Guid.NewGuid(), name = "Router", username = "admin", password = "R0uter!" },
                        new { id = OldId, name = "Old", username = "old", password = "old", expires = DateTimeOffset.UtcNow.AddDays(-1) }
                    }
                }
            }
        }
    });

    /// <summary>POST that must succeed; answers the body.</summary>
    internal static async Task<JsonElement> Ok(HttpClient client, string url, object body)
    {
        var (status, json, _) = await client.Call("POST", url, body);
        Assert.True((int)status < 300, $"{url}: {status} {json}");
        return json;
    }

    /// <summary>A Pleasant source on a started stand-in, signed in to by the caller's employee.</summary>
    internal static async Task<(StandIn Pps, string Id)> PleasantSourceAsync(HttpClient client)
    {
        var pps = await StandIn.StartAsync("PleasantPasswordServer",
            s => ["--Data", s.Write("data.json", PleasantData), "--User", "alice", "--Password", PleasantPassword]);
        var id = await client.Create("/api/credentialsources", new { name = "Pleasant", type = "PleasantPasswordServer" });
        await Ok(client, $"/api/credentialsources/{id}", JsonApi.Upd<UpdateCredentialSource>(("newUrl", pps.Url)));
        (await PleasantLoginAsync(client, id, PleasantPassword)).EnsureSuccessStatusCode();
        return (pps, id);
    }

    /// <summary>
    /// Start login, fill in the stand-in's sign-in form as the client's web view would and hand the redirect it ends at
    /// to finish login; answers the form's response when sign-in does not redirect.
    /// </summary>
    private static async Task<HttpResponseMessage> PleasantLoginAsync(HttpClient client, string id, string password)
    {
        var start = await client.GetFromJsonAsync<JsonElement>($"/api/credentialsources/{id}/actions/start-pleasant-password-server-login");
        var authorizeUrl = start.GetProperty("authorizeUrl").GetString()!;
        using var webView = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        var fields = Regex.Matches(await webView.GetStringAsync(authorizeUrl), "type=\"hidden\" name=\"([^\"]*)\" value=\"([^\"]*)\"")
            .ToDictionary(m => WebUtility.HtmlDecode(m.Groups[1].Value), m => WebUtility.HtmlDecode(m.Groups[2].Value));
        fields["username"] = "alice";
        fields["password"] = password;
        var signIn = await webView.PostAsync(authorizeUrl, new FormUrlEncodedContent(fields));
        if (signIn.StatusCode != HttpStatusCode.Redirect)
            return signIn;
        Assert.StartsWith(start.GetProperty("redirectUrl").GetString()!, signIn.Headers.Location!.ToString());
        return await client.PostAsJsonAsync($"/api/credentialsources/{id}/actions/finish-pleasant-password-server-login",
            new { authorizeUrl, redirectedUrl = signIn.Headers.Location.ToString() });
    }

    private static Task<JsonElement> GetCredentialAsync(HttpClient client, string id, string externalId) =>
        Ok(client, $"/api/credentialsources/{id}/actions/get-credential", new { credentialSourceExternalId = externalId, totpOnly = false, supremoOtp = false });

    private static void AssertTotp(JsonElement totp, DateTime before)
    {
        var generator = new Totp(Base32Encoding.ToBytes(TotpSecret));
        Assert.Contains(totp.GetString(), new[] { generator.ComputeTotp(before), generator.ComputeTotp() });
    }

    [Fact]
    public async Task Create_read_update_and_delete()
    {
        var client = await server.LoginAsync();
        var id = await client.Create("/api/credentialsources", new { name = "Passwords", type = "PleasantPasswordServer" });

        await Ok(client, $"/api/credentialsources/{id}", JsonApi.Upd<UpdateCredentialSource>(("newName", "Team passwords"), ("newUrl", "https://pps.example.com")));
        var source = await client.GetFromJsonAsync<JsonElement>($"/api/credentialsources/{id}");
        var all = await client.GetFromJsonAsync<JsonElement[]>("/api/credentialsources");

        Assert.Equal(("PleasantPasswordServer", "Team passwords", "https://pps.example.com"),
            (source.GetProperty("$type").GetString(), source.GetProperty("name").GetString(), source.GetProperty("url").GetString()));
        Assert.Contains(all!, s => s.GetProperty("id").GetString() == id);
        (await client.DeleteAsync($"/api/credentialsources/{id}")).EnsureSuccessStatusCode();
        Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync($"/api/credentialsources/{id}")).StatusCode);
    }

    [Fact]
    public async Task Keeper_is_initialized_with_a_one_time_token_then_lists_and_gets_credentials_with_totp()
    {
        var client = await server.LoginAsync();
        var store = Path.GetTempFileName();
        File.WriteAllText(store, JsonSerializer.Serialize(new
        {
            oneTimeTokens = new[] { "US:one-time-token" },
            folders = new[] { new { folderUid = "f-servers", name = "Servers" }, new { folderUid = "f-network", name = "Network" } },
            records = new[]
            {
                Record("r-mail", "f-servers", "Mail server", "mail-admin", "Mail-Pass-1", $"otpauth://totp/Mail?secret={TotpSecret}&digits=6&period=30"),
                Record("r-switch", "f-network", "Switch", "netadmin", "Switch-Pass-1", null)
            }
        }));
        Environment.SetEnvironmentVariable("KEEPER_SECRETS_STORE", store);
        var id = await client.Create("/api/credentialsources", new { name = "Keeper", type = "Keeper" });

        var early = await client.GetAsync($"/api/credentialsources/{id}/actions/list-credentials");
        Assert.Equal(HttpStatusCode.BadRequest, early.StatusCode);
        Assert.Contains("KeeperInitializationRequired", await early.Content.ReadAsStringAsync());

        await Ok(client, $"/api/credentialsources/{id}/actions/initialize-keeper", new { oneTimeAccessToken = "US:one-time-token" });
        var root = (await client.GetFromJsonAsync<JsonElement[]>($"/api/credentialsources/{id}/actions/list-credentials"))!.Single();
        var before = DateTime.UtcNow;
        var credential = await GetCredentialAsync(client, id, "r-mail");

        Assert.Equal(["Network: Switch", "Servers: Mail server"], root.GetProperty("subFolders").EnumerateArray()
            .SelectMany(f => f.GetProperty("credentials").EnumerateArray().Select(c => $"{f.GetProperty("name")}: {c.GetProperty("name")}")));
        Assert.Equal(("mail-admin", "Mail-Pass-1"), (credential.GetProperty("username").GetString(), credential.GetProperty("password").GetString()));
        AssertTotp(credential.GetProperty("totp"), before);
        Assert.DoesNotContain("config", await client.GetStringAsync($"/api/credentialsources/{id}"));
        File.Delete(store);

        static object Record(string uid, string folder, string title, string login, string password, string? totp) => new
        {
            recordUid = uid, folderUid = folder,
            data = new
            {
                title,
                fields = new[] { new { type = "login", value = login }, new { type = "password", value = password }, new { type = "oneTimeCode", value = totp } }
                    .Where(f => f.value != null).Select(f => new { f.type, value = new[] { f.value } })
            }
        };
    }

    [Fact]
    public async Task Pleasant_login_goes_through_the_servers_sign_in_form_and_keeps_the_tokens_hidden()
    {
        var client = await server.LoginAsync();
        await using var pps = await StandIn.StartAsync("PleasantPasswordServer",
            s => ["--Data", s.Write("data.json", PleasantData), "--User", "alice", "--Password", PleasantPassword]);
        var id = await client.Create("/api/credentialsources", new { name = "Pleasant", type = "PleasantPasswordServer" });
        await Ok(client, $"/api/credentialsources/{id}", JsonApi.Upd<UpdateCredentialSource>(("newUrl", pps.Url)));

        var required = await client.GetAsync($"/api/credentialsources/{id}/actions/list-credentials");
        Assert.Contains("PleasantPasswordServerLoginRequired", await required.Content.ReadAsStringAsync());
        Assert.Equal(HttpStatusCode.Unauthorized, (await PleasantLoginAsync(client, id, "wrong")).StatusCode);
        (await PleasantLoginAsync(client, id, PleasantPassword)).EnsureSuccessStatusCode();

        var root = (await client.GetFromJsonAsync<JsonElement[]>($"/api/credentialsources/{id}/actions/list-credentials"))!.Single();
        var servers = root.GetProperty("subFolders")[0];
        Assert.Equal(("Servers", ServersId.ToString("B")), (servers.GetProperty("name").GetString(), servers.GetProperty("externalId").GetString()));
        Assert.Equal(["Router", "Web portal"], servers.GetProperty("credentials").EnumerateArray().Select(c => c.GetProperty("name").GetString()));
        var source = await client.GetStringAsync($"/api/credentialsources/{id}");
        Assert.Contains("employeeId", source);
        Assert.DoesNotContain("Token", source);
    }

    [Fact]
    public async Task Pleasant_gets_credentials_with_totp_and_creates_folders_and_credentials()
    {
        var client = await server.LoginAsync();
        var (pps, id) = await PleasantSourceAsync(client);
        await using var _ = pps;
        var before = DateTime.UtcNow;
        var portal = await GetCredentialAsync(client, id, PortalId.ToString("B"));
        var expired = await client.PostAsJsonAsync($"/api/credentialsources/{id}/actions/get-credential",
            new { credentialSourceExternalId = OldId.ToString("B"), totpOnly = false, supremoOtp = false });

        await Ok(client, $"/api/credentialsources/{id}/actions/create-folder", new { parentFolderExternalId = ServersId.ToString("B"), name = "Printers", notes = "" });
        await Ok(client, $"/api/credentialsources/{id}/actions/create-credential",
            new { folderExternalId = ServersId.ToString("B"), name = "Printer", username = "print", password = "Print-1", notes = "" });
        var servers = (await client.GetFromJsonAsync<JsonElement[]>($"/api/credentialsources/{id}/actions/list-credentials"))![0].GetProperty("subFolders")[0];
        var printer = servers.GetProperty("credentials").EnumerateArray().Single(c => c.GetProperty("name").GetString() == "Printer").GetProperty("externalId").GetString()!;
        await Ok(client, $"/api/credentialsources/{id}/actions/update-credential",
            new Dictionary<string, object?>(JsonApi.Upd<UpdateCredential>(("newPassword", "Print-2"), ("newUrl", "https://printer.example.com"))) { ["externalId"] = printer });

        Assert.Equal(("web-admin", "Portal-Pass-1"), (portal.GetProperty("username").GetString(), portal.GetProperty("password").GetString()));
        AssertTotp(portal.GetProperty("totp"), before);
        Assert.Equal(HttpStatusCode.BadRequest, expired.StatusCode);
        Assert.Contains("Printers", servers.GetProperty("subFolders").EnumerateArray().Select(f => f.GetProperty("name").GetString()));
        Assert.Equal("Print-2", (await GetCredentialAsync(client, id, printer)).GetProperty("password").GetString());
    }

    [Fact]
    public async Task Vault_item_credentials_come_from_the_source()
    {
        var client = await server.LoginAsync();
        var (pps, id) = await PleasantSourceAsync(client);
        await using var _ = pps;
        var vault = await client.Create("/api/vaults", new { name = "Sourced", description = "" });
        var folder = await client.Create("/api/vaultfolders", new { name = "Web", vaultId = vault });
        var item = await client.Create("/api/vaultitems", new { type = "Website", name = "Portal", vaultId = vault, vaultFolderId = folder, url = "https://portal.example.com" });

        Task<(HttpStatusCode Status, JsonElement Body, HttpResponseMessage)> UseSourceEntry(Guid entry) => client.Call("POST", $"/api/vaultitems/{item}",
            JsonApi.Upd<UpdateVaultItem>(("newWebsiteCredential", JsonApi.Upd<UpdateWebsiteCredential>(("newPassword",
                JsonApi.Upd<UpdatePassword>(("credentialSourceId", id), ("credentialSourceExternalId", entry.ToString("B"))))))));

        Assert.Equal(HttpStatusCode.BadRequest, (await UseSourceEntry(Guid.NewGuid())).Status);
        Assert.Equal(HttpStatusCode.OK, (await UseSourceEntry(PortalId)).Status);
        var before = DateTime.UtcNow;
        var credentials = await Ok(client, $"/api/vaultitems/{item}/actions/get-credentials", new { dryRun = false, totpOnly = false });

        Assert.Equal(("web-admin", "Portal-Pass-1"), (credentials.GetProperty("username").GetString(), credentials.GetProperty("password").GetString()));
        AssertTotp(credentials.GetProperty("totp"), before);
        (await client.DeleteAsync($"/api/vaults/{vault}")).EnsureSuccessStatusCode();
    }
}
