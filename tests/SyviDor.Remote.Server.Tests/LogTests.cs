using System.Net;
using SyviDor.Remote.Server.Api.SessionLogs.Endpoints;

namespace SyviDor.Remote.Server.Tests;

[Collection(nameof(ServerCollection))]
public class LogTests(ServerFixture server)
{
    [Fact]
    public async Task Session_log_create_read_end_and_paged_list()
    {
        var client = await server.LoginAsync();
        var vault = await client.Create("/api/vaults", new { name = "Logged" });
        var folder = await client.Create("/api/vaultfolders", new { name = "Hosts", vaultId = vault });
        var item = await client.Create("/api/vaultitems", new { type = "Ssh", name = "Logged host", vaultId = vault, vaultFolderId = folder });
        try
        {
            var first = await client.Create("/api/sessionlogs", new { vaultItemId = item });
            await client.Create("/api/sessionlogs", new { vaultItemId = item });
            await client.Create("/api/sessionlogs", new { vaultItemId = item });
            Assert.Equal(item, (await client.Call("GET", $"/api/sessionlogs/{first}")).Body.GetProperty("vaultItemId").GetString());

            var end = JsonApi.Upd<UpdateSessionLog>(("setEndedAt", true), ("newComment", "printer fixed"));
            var ended = (await client.Call("POST", $"/api/sessionlogs/{first}", end)).Body;
            Assert.NotNull(ended.GetProperty("endedAt").GetString());
            Assert.Equal("printer fixed", ended.GetProperty("comment").GetString());
            Assert.Equal(HttpStatusCode.BadRequest, (await client.Call("POST", $"/api/sessionlogs/{first}", end)).Status);

            // Newest first: the second page of two holds the first log.
            var page = await client.Call("GET", $"/api/sessionlogs?vaultItemId={item}&page=2&pageSize=2");
            Assert.Equal("3", page.Response.Headers.GetValues("X-Total-Count").Single());
            Assert.Equal(first, page.Body.EnumerateArray().Single().GetProperty("id").GetString());
            // Left out, page and page size take the endpoint's defaults (1 and 20).
            Assert.Equal(3, (await client.Call("GET", $"/api/sessionlogs?vaultItemId={item}")).Body.GetArrayLength());
            Assert.Equal(2, (await client.Call("GET", $"/api/sessionlogs?vaultItemId={item}&pageSize=2")).Body.GetArrayLength());
        }
        finally
        {
            await client.Call("DELETE", $"/api/vaultitems/{item}");
        }
    }

    [Fact]
    public async Task Session_logs_refuse_unknown_items_and_list_nothing_unfiltered()
    {
        var client = await server.LoginAsync();
        Assert.Equal(HttpStatusCode.BadRequest, (await client.Call("POST", "/api/sessionlogs", new { vaultItemId = "no-such-id" })).Status);
        Assert.Equal(HttpStatusCode.BadRequest, (await client.Call("GET", "/api/sessionlogs?vaultItemId=no-such-id")).Status);
        Assert.Empty((await client.Call("GET", "/api/sessionlogs")).Body.EnumerateArray());
        // Without an item, only the caller's own logs are listed.
        Assert.Equal(HttpStatusCode.Forbidden, (await client.Call("GET", "/api/sessionlogs?employeeId=another-employee")).Status);
        Assert.Equal(HttpStatusCode.OK, (await client.Call("GET", $"/api/sessionlogs?employeeId={await EmployeeTests.MyId(client)}")).Status);
    }

    [Fact]
    public async Task Action_log_create_and_filtered_list()
    {
        var client = await server.LoginAsync();
        var from = Uri.EscapeDataString(DateTimeOffset.UtcNow.AddSeconds(-5).ToString("O"));
        var vault = await client.Create("/api/vaults", new { name = "Audited" });
        var (status, created, _) = await client.Call("POST", "/api/actionlogs", new { action = "Connected", message = "opened", objectType = "Vault", objectId = vault });
        Assert.Equal(HttpStatusCode.Created, status);
        Assert.Equal("Audited", created.GetProperty("value").GetProperty("objectRef").GetProperty("name").GetString());

        var id = created.GetProperty("value").GetProperty("id").GetString();
        var me = await EmployeeTests.MyId(client);
        var ids = (await client.Call("GET", $"/api/actionlogs?from={from}&employeeId={me}")).Body.EnumerateArray().Select(l => l.GetProperty("id").GetString());
        Assert.Contains(id, ids);
        Assert.DoesNotContain(id, (await client.Call("GET", $"/api/actionlogs?to={from}")).Body.EnumerateArray().Select(l => l.GetProperty("id").GetString()));
        Assert.Empty((await client.Call("GET", "/api/actionlogs")).Body.EnumerateArray());
    }

    [Fact]
    public async Task Server_logs_list_the_nlog_files()
    {
        var logs = (await (await server.LoginAsync()).Call("GET", "/api/logs")).Body.EnumerateArray().ToList();
        Assert.Contains(logs, l => l.GetProperty("fileName").GetString()!.EndsWith(".txt") && l.GetProperty("text").GetString()!.Length > 0);
    }
}
