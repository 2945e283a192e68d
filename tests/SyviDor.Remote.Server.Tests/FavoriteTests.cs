using System.Net;
using SyviDor.Remote.Server.Api.Vaults.Endpoints;

namespace SyviDor.Remote.Server.Tests;

[Collection(nameof(ServerCollection))]
public class FavoriteTests(ServerFixture server)
{
    private static async Task<HttpStatusCode> Favorite(HttpClient client, string method, string objectType, string objectId) =>
        (await client.Call(method, "/api/employeefavorites", new { objectType, objectId })).Status;

    [Fact]
    public async Task Get_answers_the_callers_one_favorites_document()
    {
        var client = await server.LoginAsync();
        var first = (await client.Call("GET", "/api/employeefavorites")).Body;
        var second = (await client.Call("GET", "/api/employeefavorites")).Body;

        Assert.Equal(await EmployeeTests.MyId(client), first.GetProperty("employeeId").GetString());
        Assert.Equal(first.GetProperty("id").GetString(), second.GetProperty("id").GetString());
    }

    [Fact]
    public async Task Add_and_remove_a_vault_and_folders()
    {
        var client = await server.LoginAsync();
        var vault = await client.Create("/api/vaults", new { name = "Fav vault" });
        var kept = await client.Create("/api/vaultfolders", new { name = "Kept", vaultId = vault });
        var removed = await client.Create("/api/vaultfolders", new { name = "Removed", vaultId = vault });
        Assert.Equal(HttpStatusCode.NoContent, await Favorite(client, "POST", "Vault", vault));
        Assert.Equal(HttpStatusCode.NoContent, await Favorite(client, "POST", "VaultFolder", kept));
        Assert.Equal(HttpStatusCode.NoContent, await Favorite(client, "POST", "VaultFolder", removed));
        Assert.Equal(HttpStatusCode.NoContent, await Favorite(client, "POST", "VaultFolder", removed));
        Assert.Equal(HttpStatusCode.NoContent, await Favorite(client, "DELETE", "VaultFolder", removed));

        var favorites = (await client.Call("GET", "/api/employeefavorites")).Body;
        var folders = favorites.GetProperty("vaultFolderIds").EnumerateArray().Select(f => f.GetString()).ToList();
        Assert.Equal(vault, favorites.GetProperty("vaultId").GetString());
        Assert.Contains(kept, folders);
        Assert.DoesNotContain(removed, folders);
    }

    [Fact]
    public async Task Adding_refuses_unknown_and_unreadable_objects()
    {
        var client = await server.LoginAsync();
        var nobody = await client.Create("/api/employeegroups", new { name = "nobody" });
        var hidden = await client.Create("/api/vaults", new { name = "Hidden" });
        await client.Call("POST", $"/api/vaults/{hidden}", JsonApi.Upd<UpdateVault>(("newAccessControlEntries", new[] { new { employeeId = (string?)null, groupId = nobody, permission = "ReadWrite" } })));

        Assert.Equal(HttpStatusCode.BadRequest, await Favorite(client, "POST", "VaultItem", "no-such-id"));
        Assert.Equal(HttpStatusCode.Forbidden, await Favorite(client, "POST", "Vault", hidden));
    }
}
