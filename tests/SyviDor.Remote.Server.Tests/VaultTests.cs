using System.Net;
using System.Text.Json;
using SyviDor.Remote.Server.Api.Vaults.Endpoints;
using SyviDor.Remote.Server.Api.VaultFolders.Endpoints;

namespace SyviDor.Remote.Server.Tests;

[Collection(nameof(ServerCollection))]
public class VaultTests(ServerFixture server)
{
    internal static object Ace(string? employeeId, string? groupId, string permission) => new { employeeId, groupId, permission };

    /// <summary>The caller's id, an empty group (nobody) and a group holding the caller.</summary>
    internal static async Task<(string Me, string Nobody, string WithMe)> Principals(HttpClient client)
    {
        var me = (await client.Call("GET", "/api/employees/me")).Body.GetProperty("id").GetString()!;
        return (me, await client.Create("/api/employeegroups", new { name = "nobody" }),
            await client.Create("/api/employeegroups", new { name = "with me", employeeIds = new[] { me } }));
    }

    internal static Task<(HttpStatusCode Status, JsonElement Body, HttpResponseMessage Response)> SetAcl(HttpClient client, string url, params object[] entries) =>
        client.Call("POST", url, url.Contains("vaultfolders") ? JsonApi.Upd<UpdateVaultFolder>(("newAccessControlEntries", entries)) : JsonApi.Upd<UpdateVault>(("newAccessControlEntries", entries)));

    internal static async Task SetMembers(HttpClient client, string group, params string[] employeeIds) =>
        Assert.Equal(HttpStatusCode.OK, (await client.Call("POST", $"/api/employeegroups/{group}", new { newName = new { hasValue = false }, newEmployeeIds = new { hasValue = true, value = employeeIds } })).Status);

    internal static string? CanWrite(HttpResponseMessage response) => response.Headers.GetValues("X-Can-Write").Single();

    [Fact]
    public async Task Vault_crud()
    {
        var client = await server.LoginAsync();
        var first = await client.Create("/api/vaults", new { name = "Crud A" });
        var second = await client.Create("/api/vaults", new { name = "Crud B", description = "two" });

        var list = (await client.Call("GET", "/api/vaults")).Body.EnumerateArray().Select(v => v.GetProperty("id").GetString()).ToList();
        Assert.Contains(first, list);
        Assert.Contains(second, list);
        var updated = await client.Call("POST", $"/api/vaults/{first}", JsonApi.Upd<UpdateVault>(("newName", "Crud A2"), ("newDescription", "one")));
        Assert.Equal("Crud A2", updated.Body.GetProperty("name").GetString());
        var read = await client.Call("GET", $"/api/vaults/{first}");
        Assert.Equal("one", read.Body.GetProperty("description").GetString());
        Assert.Equal("True", CanWrite(read.Response));

        Assert.Equal(HttpStatusCode.NoContent, (await client.Call("DELETE", $"/api/vaults/{first}")).Status);
        Assert.Equal(HttpStatusCode.NotFound, (await client.Call("GET", $"/api/vaults/{first}")).Status);
        Assert.Equal(HttpStatusCode.NotFound, (await client.Call("GET", "/api/vaults/no-such-id")).Status);
    }

    [Fact]
    public async Task Hierarchy_nests_folders_and_items()
    {
        var client = await server.LoginAsync();
        var vault = await client.Create("/api/vaults", new { name = "Tree" });
        var top = await client.Create("/api/vaultfolders", new { name = "Top", vaultId = vault });
        var sub = await client.Create("/api/vaultfolders", new { name = "Sub", vaultId = vault, parentFolderId = top });
        var item = await client.Create("/api/vaultitems", new { type = "Ssh", name = "Box", vaultId = vault, vaultFolderId = sub });

        var tree = (await client.Call("GET", $"/api/vaults/{vault}/hierarchy")).Body;
        await client.Call("DELETE", $"/api/vaultitems/{item}");

        Assert.True(tree.GetProperty("canWrite").GetBoolean());
        var subNode = tree.GetProperty("folders").EnumerateArray().Single().GetProperty("subFolders").EnumerateArray().Single();
        Assert.Equal("Sub", subNode.GetProperty("name").GetString());
        Assert.Equal("Ssh", subNode.GetProperty("items").EnumerateArray().Single().GetProperty("type").GetString());
    }

    [Theory]
    [InlineData("read-only", "At least one access control entry with ReadWrite permission is required")]
    [InlineData("empty", "One or more of the access control entries are invalid")]
    [InlineData("unknown-group", "One or more of the groups are invalid")]
    public async Task Update_refuses_bad_access_control_entries(string kind, string detail)
    {
        var client = await server.LoginAsync();
        var vault = await client.Create("/api/vaults", new { name = "Bad ACL" });
        var entry = kind switch
        {
            "read-only" => Ace((await client.Call("GET", "/api/employees/me")).Body.GetProperty("id").GetString(), null, "Read"),
            "empty" => Ace(null, null, "ReadWrite"),
            _ => Ace(null, "no-such-group", "ReadWrite"),
        };
        var (status, body, _) = await SetAcl(client, $"/api/vaults/{vault}", entry);
        Assert.Equal(HttpStatusCode.BadRequest, status);
        Assert.Equal(detail, body.GetProperty("detail").GetString());
    }

    [Fact]
    public async Task Read_entry_allows_reading_but_not_writing()
    {
        var client = await server.LoginAsync();
        var (me, nobody, _) = await Principals(client);
        var vault = await client.Create("/api/vaults", new { name = "Read only" });
        Assert.Equal(HttpStatusCode.OK, (await SetAcl(client, $"/api/vaults/{vault}", Ace(me, null, "Read"), Ace(null, nobody, "ReadWrite"))).Status);

        var read = await client.Call("GET", $"/api/vaults/{vault}");
        Assert.Equal("False", CanWrite(read.Response));
        Assert.False((await client.Call("GET", $"/api/vaults/{vault}/hierarchy")).Body.GetProperty("canWrite").GetBoolean());
        Assert.Equal(HttpStatusCode.Forbidden, (await client.Call("POST", $"/api/vaults/{vault}", JsonApi.Upd<UpdateVault>(("newName", "x")))).Status);
        Assert.Equal(HttpStatusCode.Forbidden, (await client.Call("POST", "/api/vaultfolders", new { name = "F", vaultId = vault })).Status);
        Assert.Equal(HttpStatusCode.Forbidden, (await client.Call("DELETE", $"/api/vaults/{vault}")).Status);
    }

    [Fact]
    public async Task Closed_vault_is_hidden_and_forbidden()
    {
        var client = await server.LoginAsync();
        var (_, nobody, _) = await Principals(client);
        var vault = await client.Create("/api/vaults", new { name = "Closed" });
        await SetAcl(client, $"/api/vaults/{vault}", Ace(null, nobody, "ReadWrite"));

        Assert.DoesNotContain((await client.Call("GET", "/api/vaults")).Body.EnumerateArray(), v => v.GetProperty("id").GetString() == vault);
        Assert.Equal(HttpStatusCode.Forbidden, (await client.Call("GET", $"/api/vaults/{vault}")).Status);
        Assert.Equal(HttpStatusCode.Forbidden, (await client.Call("GET", $"/api/vaults/{vault}/hierarchy")).Status);
        Assert.Equal(HttpStatusCode.Forbidden, (await client.Call("GET", $"/api/vaultfolders?vaultId={vault}")).Status);
    }

    [Fact]
    public async Task Rights_inherit_from_vault_to_folder_to_item_and_own_entries_replace_them()
    {
        var client = await server.LoginAsync();
        var (me, _, withMe) = await Principals(client);
        var gate = await client.Create("/api/employeegroups", new { name = "gate", employeeIds = new[] { me } });
        var vault = await client.Create("/api/vaults", new { name = "Inherit" });
        var inherits = await client.Create("/api/vaultfolders", new { name = "inherits", vaultId = vault });
        var own = await client.Create("/api/vaultfolders", new { name = "own", vaultId = vault });
        var item = await client.Create("/api/vaultitems", new { type = "Vnc", name = "V", vaultId = vault, vaultFolderId = inherits });
        await SetAcl(client, $"/api/vaultfolders/{own}", Ace(null, withMe, "ReadWrite"));
        await SetAcl(client, $"/api/vaults/{vault}", Ace(null, gate, "ReadWrite"));
        await SetMembers(client, gate);

        Assert.Equal(HttpStatusCode.Forbidden, (await client.Call("GET", $"/api/vaultfolders/{inherits}")).Status);
        Assert.Equal(HttpStatusCode.Forbidden, (await client.Call("GET", $"/api/vaultitems/{item}")).Status);
        Assert.Equal("True", CanWrite((await client.Call("GET", $"/api/vaultfolders/{own}")).Response));
        // Rights deeper in the tree open the vault for reading only.
        Assert.Equal("False", CanWrite((await client.Call("GET", $"/api/vaults/{vault}")).Response));
        var folders = (await client.Call("GET", $"/api/vaults/{vault}/hierarchy")).Body.GetProperty("folders");
        Assert.Equal("own", folders.EnumerateArray().Single().GetProperty("name").GetString());

        await SetMembers(client, gate, me);
        Assert.Equal("True", CanWrite((await client.Call("GET", $"/api/vaultitems/{item}")).Response));
        Assert.Equal(HttpStatusCode.NoContent, (await client.Call("DELETE", $"/api/vaults/{vault}")).Status);
    }

    [Fact]
    public async Task Delete_is_soft_and_reaches_folders_and_items_unless_a_child_is_protected()
    {
        var client = await server.LoginAsync();
        var (me, _, _) = await Principals(client);
        var gate = await client.Create("/api/employeegroups", new { name = "gate", employeeIds = new[] { me } });
        var vault = await client.Create("/api/vaults", new { name = "Gone" });
        var folder = await client.Create("/api/vaultfolders", new { name = "F", vaultId = vault });
        var item = await client.Create("/api/vaultitems", new { type = "Rdp", name = "R", vaultId = vault, vaultFolderId = folder });
        var guarded = await client.Create("/api/vaultfolders", new { name = "G", vaultId = vault });
        await SetAcl(client, $"/api/vaultfolders/{guarded}", Ace(me, null, "Read"), Ace(null, gate, "ReadWrite"));
        await SetMembers(client, gate);
        Assert.Equal(HttpStatusCode.Forbidden, (await client.Call("DELETE", $"/api/vaults/{vault}")).Status);

        await SetMembers(client, gate, me);
        Assert.Equal(HttpStatusCode.NoContent, (await client.Call("DELETE", $"/api/vaults/{vault}")).Status);
        Assert.Equal(HttpStatusCode.NotFound, (await client.Call("GET", $"/api/vaultfolders/{folder}")).Status);
        Assert.Equal(HttpStatusCode.NotFound, (await client.Call("GET", $"/api/vaultitems/{item}")).Status);
        Assert.Equal(true, await server.Scalar("SELECT mt_deleted FROM mt_doc_vaultitem WHERE id = $1", item));
        Assert.Equal(true, await server.Scalar("SELECT mt_deleted FROM mt_doc_vault WHERE id = $1", vault));
    }
}
