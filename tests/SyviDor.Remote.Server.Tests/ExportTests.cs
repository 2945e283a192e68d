using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using SyviDor.Remote.Server.Api.Exports.Endpoints;
using SyviDor.Remote.Server.Api.SessionLogs.Endpoints;

namespace SyviDor.Remote.Server.Tests;

/// <summary>Exports of session logs to the TANSS stand-in.</summary>
[Collection(nameof(ServerCollection))]
public class ExportTests(ServerFixture server)
{
    private const string Token = "Tanss-Token-1";

    private static Task<StandIn> StartTanss() => StandIn.StartAsync("TanssServer", _ => ["--ApiToken", Token]);

    [Fact]
    public async Task Create_read_update_and_delete()
    {
        var client = await server.LoginAsync();
        var me = (await client.Call("GET", "/api/employees/me")).Body.GetProperty("id").GetString()!;
        var id = await client.Create("/api/exports", new { name = "TANSS", type = "Tanss" });

        var created = (await client.Call("GET", $"/api/exports/{id}")).Body;
        var unknown = await client.Call("POST", $"/api/exports/{id}", JsonApi.Upd<UpdateExport>(("newEmployeeAssignments", new[] { new { employeeId = "nobody", tanssEmployeeId = 3 } })));
        await CredentialSourceTests.Ok(client, $"/api/exports/{id}", JsonApi.Upd<UpdateExport>(("newName", "TANSS daily"), ("newPaused", false),
            ("newTanssUrl", "https://tanss.example.com"), ("newApiToken", Token), ("newEmployeeAssignments", new[] { new { employeeId = me, tanssEmployeeId = 7 } })));
        var (_, export, response) = await client.Call("GET", $"/api/exports/{id}");
        var listed = (await client.Call("GET", "/api/exports")).Body.EnumerateArray().Select(e => e.GetProperty("id").GetString());

        Assert.Equal(("Tanss", true), (created.GetProperty("$type").GetString(), created.GetProperty("paused").GetBoolean()));
        Assert.Equal(HttpStatusCode.BadRequest, unknown.Status);
        Assert.Equal(("TANSS daily", false, "https://tanss.example.com", me, 7), (export.GetProperty("name").GetString(), export.GetProperty("paused").GetBoolean(),
            export.GetProperty("tanssUrl").GetString(), export.GetProperty("employeeAssignments")[0].GetProperty("employeeId").GetString(),
            export.GetProperty("employeeAssignments")[0].GetProperty("tanssEmployeeId").GetInt32()));
        Assert.DoesNotContain(Token, await response.Content.ReadAsStringAsync());
        Assert.Contains(id, listed);
        Assert.Equal(HttpStatusCode.NoContent, (await client.Call("DELETE", $"/api/exports/{id}", new { })).Status);
        Assert.Equal(HttpStatusCode.NotFound, (await client.Call("GET", $"/api/exports/{id}")).Status);
    }

    [Fact]
    public async Task Execute_now_sends_each_ended_session_once_as_a_remote_support_record()
    {
        var client = await server.LoginAsync();
        await using var tanss = await StartTanss();
        var me = (await client.Call("GET", "/api/employees/me")).Body.GetProperty("id").GetString()!;
        var vault = await client.Create("/api/vaults", new { name = "Customer", description = "" });
        var folder = await client.Create("/api/vaultfolders", new { name = "Office", vaultId = vault });
        var item = await client.Create("/api/vaultitems", new { type = "Rdp", name = "Front desk", vaultId = vault, vaultFolderId = folder, host = "desk.example.com" });
        var sessions = new List<string>();
        foreach (var comment in new[] { "Printer fixed", "Updates installed", null })
        {
            sessions.Add(await client.Create("/api/sessionlogs", new { vaultItemId = item }));
            if (comment != null)
                await CredentialSourceTests.Ok(client, $"/api/sessionlogs/{sessions[^1]}", JsonApi.Upd<UpdateSessionLog>(("setEndedAt", true), ("newComment", comment)));
        }

        var id = await client.Create("/api/exports", new { name = "TANSS", type = "Tanss" });
        await CredentialSourceTests.Ok(client, $"/api/exports/{id}", JsonApi.Upd<UpdateExport>(("newTanssUrl", tanss.Url), ("newApiToken", Token),
            ("newEmployeeAssignments", new[] { new { employeeId = me, tanssEmployeeId = 7 } })));
        var first = (await CredentialSourceTests.Ok(client, $"/api/exports/{id}/actions/execute-now", new { })).GetProperty("latestResult");
        var again = (await CredentialSourceTests.Ok(client, $"/api/exports/{id}/actions/execute-now", new { })).GetProperty("latestResult");
        using var api = new HttpClient();
        api.DefaultRequestHeaders.Add("apiToken", "Bearer " + Token);
        var records = (await (await api.PutAsJsonAsync($"{tanss.Url}/backend/api/remoteSupports/v1", new { })).Content.ReadFromJsonAsync<JsonElement>())
            .GetProperty("content").EnumerateArray().Where(r => sessions.Contains(r.GetProperty("remoteMaintenanceId").GetString())).ToList();
        var exported = (await client.Call("GET", $"/api/sessionlogs/{sessions[0]}")).Body.GetProperty("exportData").EnumerateArray().Single();
        await client.Call("DELETE", $"/api/exports/{id}", new { });
        await client.Call("DELETE", $"/api/vaults/{vault}");

        Assert.True(first.GetProperty("successful").GetBoolean(), first.GetProperty("message").GetString());
        Assert.Equal("There was nothing to export.", again.GetProperty("message").GetString());
        Assert.Equal(sessions[..2], records.Select(r => r.GetProperty("remoteMaintenanceId").GetString()));
        Assert.All(records, r => Assert.Equal((7, "Front desk", me), (r.GetProperty("employeeId").GetInt32(), r.GetProperty("deviceName").GetString(), r.GetProperty("userId").GetString())));
        Assert.Equal("Vault: Customer\nFolder: Office\nConnection: Front desk\nPrinter fixed", records[0].GetProperty("comment").GetString());
        Assert.Equal((id, records[0].GetProperty("id").ToString()), (exported.GetProperty("exportId").GetString(), exported.GetProperty("externalId").GetString()));
    }

    [Fact]
    public async Task Test_tanss_connection_accepts_the_right_token_only()
    {
        var client = await server.LoginAsync();
        await using var tanss = await StartTanss();

        var right = await client.Call("POST", "/api/exports/actions/test-tanss-connection", new { url = tanss.Url, apiToken = Token });
        var wrong = await client.Call("POST", "/api/exports/actions/test-tanss-connection", new { url = tanss.Url, apiToken = "wrong" });

        Assert.Equal(HttpStatusCode.NoContent, right.Status);
        Assert.Equal(HttpStatusCode.BadRequest, wrong.Status);
    }
}
