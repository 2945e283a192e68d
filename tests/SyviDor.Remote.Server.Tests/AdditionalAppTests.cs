using System.Net;
using SyviDor.Remote.Server.Api.AdditionalApps.Endpoints;

namespace SyviDor.Remote.Server.Tests;

[Collection(nameof(ServerCollection))]
public class AdditionalAppTests(ServerFixture server)
{
    private static Dictionary<string, object?> Update(params (string, object?)[] set)
    {
        var body = JsonApi.Upd<UpdateAdditionalApp>(set);
        foreach (var input in new[] { "newHost", "newPort", "newDomain", "newUsername", "newPassword" })
            body[input] = JsonApi.Upd<UpdateAdditionalAppInput>(input == "newHost" ? [("enabled", true)] : []);
        return body;
    }

    [Fact]
    public async Task Additional_app_crud_with_icon()
    {
        var client = await server.LoginAsync();
        var putty = await client.Create("/api/additionalapps", new { name = "PuTTY" });
        var winscp = await client.Create("/api/additionalapps", new { name = "WinSCP" });
        var (_, icon) = await FileTests.Upload(client, "AdditionalAppIcon", FileTests.Png);

        var updated = (await client.Call("POST", $"/api/additionalapps/{putty}", Update(("newName", "PuTTY 2"), ("newArgsTemplate", "-ssh {host}"), ("newIconFileId", icon)))).Body;
        Assert.Equal("PuTTY 2", updated.GetProperty("name").GetString());
        Assert.Equal(icon, updated.GetProperty("iconFileId").GetString());
        Assert.True(updated.GetProperty("inputs").GetProperty("host").GetProperty("enabled").GetBoolean());
        Assert.Equal("-ssh {host}", (await client.Call("GET", $"/api/additionalapps/{putty}")).Body.GetProperty("argsTemplate").GetString());

        Assert.Equal(HttpStatusCode.NoContent, (await client.Call("DELETE", $"/api/additionalapps/{putty}")).Status);
        Assert.Equal(HttpStatusCode.NotFound, (await client.Call("GET", $"/api/additionalapps/{putty}")).Status);
        var ids = (await client.Call("GET", "/api/additionalapps")).Body.EnumerateArray().Select(a => a.GetProperty("id").GetString()).ToList();
        Assert.Contains(winscp, ids);
        Assert.DoesNotContain(putty, ids);
    }

    [Fact]
    public async Task Update_refuses_an_icon_of_another_file_type()
    {
        var client = await server.LoginAsync();
        var app = await client.Create("/api/additionalapps", new { name = "Tool" });
        var (_, itemIcon) = await FileTests.Upload(client, "VaultItemIcon", FileTests.Png);
        Assert.Equal(HttpStatusCode.NotFound, (await client.Call("POST", $"/api/additionalapps/{app}", Update(("newIconFileId", itemIcon)))).Status);
    }

    [Fact]
    public async Task Deleting_an_app_deletes_the_vault_items_that_start_it()
    {
        var client = await server.LoginAsync();
        var app = await client.Create("/api/additionalapps", new { name = "Launcher" });
        var vault = await client.Create("/api/vaults", new { name = "Apps" });
        var folder = await client.Create("/api/vaultfolders", new { name = "Tools", vaultId = vault });
        var item = await client.Create("/api/vaultitems", new { type = "AdditionalApp", name = "Launch", vaultId = vault, vaultFolderId = folder, additionalAppId = app });
        try
        {
            await client.Call("DELETE", $"/api/additionalapps/{app}");
            Assert.Equal(HttpStatusCode.NotFound, (await client.Call("GET", $"/api/vaultitems/{item}")).Status);
        }
        finally
        {
            await client.Call("DELETE", $"/api/vaultitems/{item}");
        }
    }
}
