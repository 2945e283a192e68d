using System.Net;
using SyviDor.Remote.Server.Api.VaultItems.Endpoints;
using static SyviDor.Remote.Server.Tests.VaultTests;

namespace SyviDor.Remote.Server.Tests;

[Collection(nameof(ServerCollection))]
public class VaultItemTests(ServerFixture server)
{
    private async Task<(HttpClient Client, string Vault, string Folder)> VaultWithFolder()
    {
        var client = await server.LoginAsync();
        var vault = await client.Create("/api/vaults", new { name = "Items" });
        return (client, vault, await client.Create("/api/vaultfolders", new { name = "F", vaultId = vault }));
    }

    [Theory]
    [InlineData("Rdp", "newHost", "host")]
    [InlineData("Ssh", "newHost", "host")]
    [InlineData("Vnc", "newHost", "host")]
    [InlineData("Website", "newUrl", "url")]
    [InlineData("TeamViewer", "newTeamViewerID", "teamViewerID")]
    [InlineData("Supremo", "newSupremoID", "supremoID")]
    [InlineData("AdditionalApp", "newHost", "host")]
    [InlineData("FileBrowser", "newBrowserType", "browserType")]
    public async Task Each_type_is_created_read_updated_and_deleted(string type, string field, string property)
    {
        var (client, vault, folder) = await VaultWithFolder();
        var app = type == "AdditionalApp" ? await client.Create("/api/additionalapps", new { name = "App" }) : null;
        var id = await client.Create("/api/vaultitems", new { type, name = type, vaultId = vault, vaultFolderId = folder, additionalAppId = app });

        var read = await client.Call("GET", $"/api/vaultitems/{id}");
        Assert.Equal(type, read.Body.GetProperty("$type").GetString());
        Assert.Equal("True", CanWrite(read.Response));
        var value = type == "FileBrowser" ? "Sftp" : "changed";
        var updated = await client.Call("POST", $"/api/vaultitems/{id}", JsonApi.Upd<UpdateVaultItem>(("newName", type + "2"), (field, value)));
        Assert.Equal(value, updated.Body.GetProperty(property).GetString());
        Assert.Equal(type + "2", updated.Body.GetProperty("name").GetString());

        Assert.Equal(HttpStatusCode.NoContent, (await client.Call("DELETE", $"/api/vaultitems/{id}")).Status);
        Assert.Equal(HttpStatusCode.NotFound, (await client.Call("GET", $"/api/vaultitems/{id}")).Status);
    }

    [Fact]
    public async Task Licence_allows_one_live_item_and_deleted_ones_are_kept_but_not_counted()
    {
        var (client, vault, folder) = await VaultWithFolder();
        var first = await client.Create("/api/vaultitems", new { type = "Rdp", name = "One", vaultId = vault, vaultFolderId = folder });
        var refused = await client.Call("POST", "/api/vaultitems", new { type = "Ssh", name = "Two", vaultId = vault, vaultFolderId = folder });
        await client.Call("DELETE", $"/api/vaultitems/{first}");

        Assert.Equal(HttpStatusCode.PaymentRequired, refused.Status);
        Assert.Equal(true, await server.Scalar("SELECT mt_deleted FROM mt_doc_vaultitem WHERE id = $1", first));
        var again = await client.Create("/api/vaultitems", new { type = "Ssh", name = "Two", vaultId = vault, vaultFolderId = folder });
        await client.Call("DELETE", $"/api/vaultitems/{again}");
    }

    [Fact]
    public async Task Duplicate_copies_the_item_into_the_same_folder()
    {
        var (client, vault, folder) = await VaultWithFolder();
        var id = await client.Create("/api/vaultitems", new { type = "Rdp", name = "Orig", vaultId = vault, vaultFolderId = folder, host = "h" });
        var (status, body, _) = await client.Call("POST", $"/api/vaultitems/{id}/actions/duplicate", new { newName = "" });
        await client.Call("DELETE", $"/api/vaults/{vault}");

        Assert.Equal(HttpStatusCode.Created, status);
        var copy = body.GetProperty("value");
        Assert.NotEqual(id, copy.GetProperty("id").GetString());
        Assert.Equal("Orig (copy)", copy.GetProperty("name").GetString());
        Assert.Equal(folder, copy.GetProperty("vaultFolderId").GetString());
        Assert.Equal("h", copy.GetProperty("host").GetString());
    }

    [Theory]
    [InlineData("vault", HttpStatusCode.NotFound)]
    [InlineData("folder", HttpStatusCode.NotFound)]
    [InlineData("other-vault", HttpStatusCode.BadRequest)]
    [InlineData("no-app", HttpStatusCode.BadRequest)]
    [InlineData("read-only", HttpStatusCode.Forbidden)]
    public async Task Create_refuses_bad_references_and_missing_rights(string mistake, HttpStatusCode expected)
    {
        var (client, vault, folder) = await VaultWithFolder();
        if (mistake == "read-only")
        {
            var (me, nobody, _) = await Principals(client);
            await SetAcl(client, $"/api/vaultfolders/{folder}", Ace(me, null, "Read"), Ace(null, nobody, "ReadWrite"));
        }
        var otherVault = mistake == "other-vault" ? await client.Create("/api/vaults", new { name = "Other" }) : vault;
        var (status, _, _) = await client.Call("POST", "/api/vaultitems", new
        {
            type = mistake == "no-app" ? "AdditionalApp" : "Rdp", name = "X",
            vaultId = mistake == "vault" ? "no-such-vault" : otherVault,
            vaultFolderId = mistake == "folder" ? "no-such-folder" : folder,
        });
        Assert.Equal(expected, status);
    }

    [Fact]
    public async Task Item_in_read_only_folder_can_be_read_but_not_changed()
    {
        var (client, vault, folder) = await VaultWithFolder();
        var (me, _, _) = await Principals(client);
        var gate = await client.Create("/api/employeegroups", new { name = "gate", employeeIds = new[] { me } });
        var id = await client.Create("/api/vaultitems", new { type = "Website", name = "W", vaultId = vault, vaultFolderId = folder });
        await SetAcl(client, $"/api/vaultfolders/{folder}", Ace(me, null, "Read"), Ace(null, gate, "ReadWrite"));
        await SetMembers(client, gate);

        Assert.Equal("False", CanWrite((await client.Call("GET", $"/api/vaultitems/{id}")).Response));
        Assert.Equal(HttpStatusCode.Forbidden, (await client.Call("POST", $"/api/vaultitems/{id}", JsonApi.Upd<UpdateVaultItem>(("newName", "x")))).Status);
        Assert.Equal(HttpStatusCode.Forbidden, (await client.Call("DELETE", $"/api/vaultitems/{id}")).Status);
        Assert.Equal(HttpStatusCode.Forbidden, (await client.Call("POST", $"/api/vaultitems/{id}/actions/duplicate", new { newName = "c" })).Status);

        await SetMembers(client, gate, me);
        Assert.Equal(HttpStatusCode.NoContent, (await client.Call("DELETE", $"/api/vaultitems/{id}")).Status);
    }
}
