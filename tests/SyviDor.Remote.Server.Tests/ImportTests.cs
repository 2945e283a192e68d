using System.Net;
using System.Text.Json;
using SyviDor.Remote.Server.Api.Imports.Endpoints;

namespace SyviDor.Remote.Server.Tests;

/// <summary>
/// Imports against the Microsoft Graph and Pleasant Password Server stand-ins. Imports do not count vault items against
/// the licence, so each import here brings in at most one item and its vault is deleted at the end.
/// </summary>
[Collection(nameof(ServerCollection))]
public class ImportTests(ServerFixture server)
{
    private static async Task<JsonElement> ExecuteNow(HttpClient client, string import) =>
        (await CredentialSourceTests.Ok(client, $"/api/imports/{import}/actions/execute-now", new { })).GetProperty("latestResult");

    private static async Task<string> Me(HttpClient client) => (await client.Call("GET", "/api/employees/me")).Body.GetProperty("id").GetString()!;

    private static async Task<JsonElement> Hierarchy(HttpClient client, string vault) =>
        (await client.Call("GET", $"/api/vaults/{vault}/hierarchy")).Body.GetProperty("folders");

    [Fact]
    public async Task Create_read_update_and_delete_each_kind()
    {
        var client = await server.LoginAsync();
        var me = await Me(client);
        foreach (var (kind, field, value, read) in new[]
                 {
                     ("Riverbird", "newUsername", "importer", "username"),
                     ("PleasantPasswordServer", "newEmployeeId", me, "employeeId"),
                     ("Microsoft365", "newTenantId", "contoso", "tenantId")
                 })
        {
            var id = await client.Create("/api/imports", new { name = kind, type = kind });
            Assert.True((await client.Call("GET", $"/api/imports/{id}")).Body.GetProperty("paused").GetBoolean());
            await CredentialSourceTests.Ok(client, $"/api/imports/{id}",
                JsonApi.Upd<UpdateImport>(("newPaused", false), (field, value), ("newPassword", "Import-Secret-1"), ("newClientSecret", "Import-Secret-1")));

            var (_, import, response) = await client.Call("GET", $"/api/imports/{id}");
            Assert.Equal((kind, value, false), (import.GetProperty("$type").GetString(), import.GetProperty(read).GetString(), import.GetProperty("paused").GetBoolean()));
            Assert.DoesNotContain("ncrypted", await response.Content.ReadAsStringAsync());
            Assert.Contains(id, (await client.Call("GET", "/api/imports")).Body.EnumerateArray().Select(i => i.GetProperty("id").GetString()));
            Assert.Equal(HttpStatusCode.NoContent, (await client.Call("DELETE", $"/api/imports/{id}", new { })).Status);
            Assert.Equal(HttpStatusCode.NotFound, (await client.Call("GET", $"/api/imports/{id}")).Status);
        }
    }

    [Fact]
    public async Task Microsoft_365_import_brings_in_users_and_groups_and_reports_a_wrong_secret()
    {
        var client = await server.LoginAsync();
        IDisposable? trust = null;
        await using var graph = await StandIn.StartAsync("MicrosoftGraphServer", s =>
        {
            trust = StandIn.TrustedCertificate(s.Folder, out var cert, out var key);
            return ["--Data", s.Write("data.json", GraphData), "--Kestrel:Certificates:Default:Path", cert, "--Kestrel:Certificates:Default:KeyPath", key];
        }, "https", StandIn.GraphPort);
        using var _ = trust;
        var id = await client.Create("/api/imports", new { name = "Microsoft 365", type = "Microsoft365" });
        await CredentialSourceTests.Ok(client, $"/api/imports/{id}", JsonApi.Upd<UpdateImport>(("newTenantId", "contoso"), ("newClientId", "syvidor-import"),
            ("newClientSecret", "Graph-Secret-1"), ("newImportUsers", true), ("newImportGroups", true)));

        var result = await ExecuteNow(client, id);
        var admin = (await client.Call("GET", "/api/employees/me")).Body;
        var groups = (await client.Call("GET", "/api/employeegroups")).Body.EnumerateArray()
            .Where(g => g.GetProperty("name").GetString()!.StartsWith("M365 ")).ToDictionary(g => g.GetProperty("name").GetString()!);
        await CredentialSourceTests.Ok(client, $"/api/imports/{id}", JsonApi.Upd<UpdateImport>(("newClientSecret", "wrong")));
        var wrong = await ExecuteNow(client, id);
        await client.Call("DELETE", $"/api/imports/{id}", new { });
        foreach (var group in groups.Values)
            await client.Call("DELETE", $"/api/employeegroups/{group.GetProperty("id")}", new { });

        Assert.Equal((true, "Imported 1 users and 2 groups."), (result.GetProperty("successful").GetBoolean(), result.GetProperty("message").GetString()));
        Assert.Equal([await Me(client)], groups["M365 Support"].GetProperty("employeeIds").EnumerateArray().Select(e => e.GetString()));
        Assert.Equal("u-admin", admin.GetProperty("importExternalId").GetString());
        Assert.Empty(groups["M365 Sales"].GetProperty("employeeIds").EnumerateArray());
        Assert.False(wrong.GetProperty("successful").GetBoolean());
    }

    private static readonly string GraphData = JsonSerializer.Serialize(new
    {
        clients = new[] { new { tenantId = "contoso", clientId = "syvidor-import", clientSecret = "Graph-Secret-1" } },
        users = new[]
        {
            new { id = "u-admin", mail = ServerFixture.AdminEmail, givenName = "Admin", surname = "Admin", accountEnabled = true },
            new { id = "u-left", mail = "left@example.com", givenName = "Left", surname = "Company", accountEnabled = false }
        },
        groups = new[]
        {
            new { id = "g-support", displayName = "M365 Support", description = "", memberIds = new[] { "u-admin" } },
            new { id = "g-sales", displayName = "M365 Sales", description = "", memberIds = new[] { "u-left", "g-support" } }
        }
    });

    [Fact]
    public async Task Pleasant_import_mirrors_the_employees_entries_into_the_vault()
    {
        var client = await server.LoginAsync();
        var (pps, source) = await CredentialSourceTests.PleasantSourceAsync(client);
        await using var _ = pps;
        var vault = await client.Create("/api/vaults", new { name = "Pleasant import", description = "" });
        var id = await client.Create("/api/imports", new { name = "Pleasant", type = "PleasantPasswordServer" });
        await CredentialSourceTests.Ok(client, $"/api/imports/{id}",
            JsonApi.Upd<UpdateImport>(("newVaultId", vault), ("newCredentialSourceId", source), ("newEmployeeId", await Me(client))));

        var result = await ExecuteNow(client, id);
        var root = (await Hierarchy(client, vault)).EnumerateArray().Single();
        var portal = root.GetProperty("subFolders")[0].GetProperty("items").EnumerateArray().Single();
        var credentials = await CredentialSourceTests.Ok(client, $"/api/vaultitems/{portal.GetProperty("id")}/actions/get-credentials", new { dryRun = false, totpOnly = false });
        await client.Call("DELETE", $"/api/imports/{id}", new { deleteImportedData = true });
        var deleted = (await client.Call("GET", $"/api/vaultitems/{portal.GetProperty("id")}")).Status;
        await client.Call("DELETE", $"/api/vaults/{vault}");

        Assert.Equal(HttpStatusCode.NotFound, deleted);
        Assert.Equal((true, "1 items imported from the Pleasant Password Server."), (result.GetProperty("successful").GetBoolean(), result.GetProperty("message").GetString()));
        Assert.Equal(("Root", "Servers", "Web portal", "Website"), (root.GetProperty("name").GetString(), root.GetProperty("subFolders")[0].GetProperty("name").GetString(),
            portal.GetProperty("name").GetString(), portal.GetProperty("type").GetString()));
        Assert.Equal(("web-admin", "Portal-Pass-1"), (credentials.GetProperty("username").GetString(), credentials.GetProperty("password").GetString()));
    }

    [Fact]
    public async Task Import_on_demand_builds_a_folder_tree_in_the_vault()
    {
        var client = await server.LoginAsync();
        var vault = await client.Create("/api/vaults", new { name = "On demand", description = "" });
        object Folder(string name, object[] folders, object[] items) => new { name, description = "", folders, vaultItems = items };
        object Request(string vaultId) => new
        {
            vaultId,
            folders = new[] { Folder("Customers", [Folder("Acme", [], [new { type = "Rdp", name = "Acme DC", description = "", host = "dc.acme.local", port = 3389 }])], []) }
        };

        var missing = await client.Call("POST", "/api/imports/actions/import-on-demand", Request("no-such-vault"));
        var result = await CredentialSourceTests.Ok(client, "/api/imports/actions/import-on-demand", Request(vault));
        var customers = (await Hierarchy(client, vault)).EnumerateArray().Single();
        await client.Call("DELETE", $"/api/vaults/{vault}");

        Assert.Equal(HttpStatusCode.NotFound, missing.Status);
        Assert.Equal(1, result.GetProperty("importedVaultItemCount").GetInt32());
        var acme = customers.GetProperty("subFolders").EnumerateArray().Single();
        Assert.Equal(("Customers", "Acme", "Acme DC"), (customers.GetProperty("name").GetString(), acme.GetProperty("name").GetString(),
            acme.GetProperty("items").EnumerateArray().Single().GetProperty("name").GetString()));
    }

    [Fact]
    public async Task Test_riverbird_connection_stops_at_the_hidden_application_ids()
    {
        var client = await server.LoginAsync();

        var (status, problem, _) = await client.Call("POST", "/api/imports/actions/test-riverbird-connection",
            new { url = "http://127.0.0.1:9", username = "importer", password = "Riverbird-1" });

        Assert.Equal(HttpStatusCode.BadRequest, status);
        Assert.Contains("type initializer for 'SyviDor.Remote.Server.Services.RiverbirdService'", problem.GetProperty("detail").GetString());
    }
}
