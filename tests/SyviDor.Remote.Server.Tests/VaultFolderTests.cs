using System.Net;
using SyviDor.Remote.Server.Api.VaultFolders.Endpoints;
using SyviDor.Remote.Server.Api.VaultItems.Endpoints;
using static SyviDor.Remote.Server.Tests.VaultTests;

namespace SyviDor.Remote.Server.Tests;

[Collection(nameof(ServerCollection))]
public class VaultFolderTests(ServerFixture server)
{
    private static Dictionary<string, object?> Pw(string password) => JsonApi.Upd<UpdatePassword>(("plainTextPassword", password));

    [Fact]
    public async Task Folder_crud()
    {
        var client = await server.LoginAsync();
        var vault = await client.Create("/api/vaults", new { name = "Folders" });
        var top = await client.Create("/api/vaultfolders", new { name = "Top", vaultId = vault });
        var sub = await client.Create("/api/vaultfolders", new { name = "Sub", vaultId = vault, parentFolderId = top, description = "d" });

        Assert.Equal(2, (await client.Call("GET", $"/api/vaultfolders?vaultId={vault}")).Body.GetArrayLength());
        var read = await client.Call("GET", $"/api/vaultfolders/{sub}");
        Assert.Equal(top, read.Body.GetProperty("parentFolderId").GetString());
        Assert.Equal("True", CanWrite(read.Response));
        var updated = await client.Call("POST", $"/api/vaultfolders/{sub}", JsonApi.Upd<UpdateVaultFolder>(("newName", "Sub2"), ("newDescription", null)));
        Assert.Equal("Sub2", updated.Body.GetProperty("name").GetString());
        Assert.Null(updated.Body.GetProperty("description").GetString());
        Assert.Equal(HttpStatusCode.NoContent, (await client.Call("DELETE", $"/api/vaultfolders/{top}")).Status);
        Assert.Equal(HttpStatusCode.NotFound, (await client.Call("GET", $"/api/vaultfolders/{sub}")).Status);
        Assert.Equal(true, await server.Scalar("SELECT mt_deleted FROM mt_doc_vaultfolder WHERE id = $1", sub));
    }

    [Fact]
    public async Task Duplicate_copies_the_subtree_beside_the_original()
    {
        var client = await server.LoginAsync();
        var vault = await client.Create("/api/vaults", new { name = "Dup" });
        var top = await client.Create("/api/vaultfolders", new { name = "Top", vaultId = vault });
        var sub = await client.Create("/api/vaultfolders", new { name = "Sub", vaultId = vault, parentFolderId = top });
        var item = await client.Create("/api/vaultitems", new { type = "Website", name = "W", vaultId = vault, vaultFolderId = sub });

        var copy = (await client.Call("POST", $"/api/vaultfolders/{top}/actions/duplicate", new { newName = "" })).Body.GetProperty("value");
        var tree = (await client.Call("GET", $"/api/vaults/{vault}/hierarchy")).Body.GetProperty("folders");
        Assert.Equal(HttpStatusCode.NoContent, (await client.Call("DELETE", $"/api/vaults/{vault}")).Status);

        Assert.Equal("Top (copy)", copy.GetProperty("name").GetString());
        var copied = tree.EnumerateArray().Single(f => f.GetProperty("id").GetString() == copy.GetProperty("id").GetString());
        var copiedItem = copied.GetProperty("subFolders").EnumerateArray().Single().GetProperty("items").EnumerateArray().Single();
        Assert.NotEqual(item, copiedItem.GetProperty("id").GetString());
        Assert.Equal("W", copiedItem.GetProperty("name").GetString());
    }

    [Fact]
    public async Task Group_parent_folder_is_the_nearest_groupable_ancestor()
    {
        var client = await server.LoginAsync();
        var vault = await client.Create("/api/vaults", new { name = "Groups" });
        var a = await client.Create("/api/vaultfolders", new { name = "A", vaultId = vault });
        var b = await client.Create("/api/vaultfolders", new { name = "B", vaultId = vault, parentFolderId = a });
        var c = await client.Create("/api/vaultfolders", new { name = "C", vaultId = vault, parentFolderId = b });
        var none = (await client.Call("GET", $"/api/vaultfolders/{c}/actions/get-group-parent-folder")).Body;
        Assert.Null(none.GetProperty("folder").GetString());

        foreach (var id in new[] { a, b })
            await client.Call("POST", $"/api/vaultfolders/{id}", JsonApi.Upd<UpdateVaultFolder>(("newIsGroupable", true)));
        var found = (await client.Call("GET", $"/api/vaultfolders/{c}/actions/get-group-parent-folder")).Body;
        Assert.Equal(b, found.GetProperty("folder").GetProperty("id").GetString());
        Assert.Equal("A/B", found.GetProperty("displayPath").GetString());
    }

    [Fact]
    public async Task Folder_credentials_and_rdp_gateway_are_stored_without_secrets()
    {
        var client = await server.LoginAsync();
        var vault = await client.Create("/api/vaults", new { name = "Creds" });
        var folder = await client.Create("/api/vaultfolders", new { name = "F", vaultId = vault });
        var (status, body, _) = await client.Call("POST", $"/api/vaultfolders/{folder}", JsonApi.Upd<UpdateVaultFolder>(
            ("newRdpCredential", JsonApi.Upd<UpdateRdpCredential>(("newUsername", "shared"), ("newPassword", Pw("secret")))),
            ("newPersonalSshCredential", JsonApi.Upd<UpdateSshCredential>(("newUsername", "mine"))),
            ("newRdpGateway", JsonApi.Upd<UpdateRdpGateway>(("newUsage", "AlwaysUseSpecifiedGateway"), ("newHost", "gw.example"),
                ("newCredential", JsonApi.Upd<UpdateRdpGatewayCredential>(("newUsername", "gw-user"), ("newPassword", Pw("gw"))))))));
        Assert.Equal(HttpStatusCode.OK, status);

        var read = (await client.Call("GET", $"/api/vaultfolders/{folder}")).Body;
        Assert.Equal("shared", read.GetProperty("rdpCredential").GetProperty("username").GetString());
        Assert.True(read.GetProperty("rdpCredential").GetProperty("password").GetProperty("hasPassword").GetBoolean());
        Assert.Equal("mine", read.GetProperty("personalSshCredentials").EnumerateArray().Single().GetProperty("credential").GetProperty("username").GetString());
        Assert.Equal("gw.example", read.GetProperty("rdpGateway").GetProperty("host").GetString());
        Assert.Equal("gw-user", read.GetProperty("rdpGateway").GetProperty("credential").GetProperty("username").GetString());
        Assert.DoesNotContain("encryptedPassword", read.GetRawText());
    }

    [Fact]
    public async Task Read_only_folder_takes_personal_credentials_but_no_shared_change()
    {
        var client = await server.LoginAsync();
        var (me, nobody, _) = await Principals(client);
        var vault = await client.Create("/api/vaults", new { name = "Personal" });
        var folder = await client.Create("/api/vaultfolders", new { name = "F", vaultId = vault });
        await SetAcl(client, $"/api/vaultfolders/{folder}", Ace(me, null, "Read"), Ace(null, nobody, "ReadWrite"));

        var personal = await client.Call("POST", $"/api/vaultfolders/{folder}", JsonApi.Upd<UpdateVaultFolder>(
            ("newPersonalVncCredential", JsonApi.Upd<UpdateVncCredential>(("newPassword", Pw("p"))))));
        Assert.Equal(HttpStatusCode.OK, personal.Status);
        Assert.Single(personal.Body.GetProperty("personalVncCredentials").EnumerateArray());
        Assert.Equal(HttpStatusCode.Forbidden, (await client.Call("POST", $"/api/vaultfolders/{folder}", JsonApi.Upd<UpdateVaultFolder>(("newName", "x")))).Status);
        Assert.Equal(HttpStatusCode.Forbidden, (await client.Call("DELETE", $"/api/vaultfolders/{folder}")).Status);
    }

    [Fact]
    public async Task Create_and_move_refuse_bad_places()
    {
        var client = await server.LoginAsync();
        var vault = await client.Create("/api/vaults", new { name = "Places" });
        var other = await client.Create("/api/vaults", new { name = "Other" });
        var top = await client.Create("/api/vaultfolders", new { name = "Top", vaultId = vault });
        var sub = await client.Create("/api/vaultfolders", new { name = "Sub", vaultId = vault, parentFolderId = top });

        Assert.Equal(HttpStatusCode.NotFound, (await client.Call("POST", "/api/vaultfolders", new { name = "x", vaultId = "no-such-vault" })).Status);
        Assert.Equal(HttpStatusCode.BadRequest, (await client.Call("POST", "/api/vaultfolders", new { name = "x", vaultId = other, parentFolderId = top })).Status);
        Assert.Equal(HttpStatusCode.BadRequest, (await client.Call("GET", "/api/vaultfolders?vaultId=")).Status);
        var cycle = await client.Call("POST", $"/api/vaultfolders/{top}", JsonApi.Upd<UpdateVaultFolder>(("newParentFolderId", sub)));
        Assert.Equal(HttpStatusCode.BadRequest, cycle.Status);
        // A vault move to the current place leaves no room for an unchecked parent from another vault.
        var elsewhere = await client.Create("/api/vaultfolders", new { name = "Elsewhere", vaultId = other });
        await client.Call("POST", $"/api/vaultfolders/{sub}", JsonApi.Upd<UpdateVaultFolder>(("newVault", new { vaultId = vault, parentFolderId = top }), ("newParentFolderId", elsewhere)));
        Assert.Equal(top, (await client.Call("GET", $"/api/vaultfolders/{sub}")).Body.GetProperty("parentFolderId").GetString());
        Assert.Equal(HttpStatusCode.OK, (await client.Call("GET", $"/api/vaults/{vault}/hierarchy")).Status);
    }
}
