using System.Net;
using SyviDor.Remote.Server.Api.Vaults.Endpoints;

namespace SyviDor.Remote.Server.Tests;

[Collection(nameof(ServerCollection))]
public class SearchTests(ServerFixture server)
{
    private static string Tag() => "t" + Guid.NewGuid().ToString("N")[..8];

    private static async Task<List<System.Text.Json.JsonElement>> Search(HttpClient client, string searchText, string? vaultId = null) =>
        (await client.Call("POST", "/api/search", new { searchText, vaultId })).Body.EnumerateArray().ToList();

    [Fact]
    public async Task Search_finds_vaults_folders_and_items_by_name_or_description_ignoring_case()
    {
        var client = await server.LoginAsync();
        var tag = Tag();
        var vault = await client.Create("/api/vaults", new { name = $"Vault {tag}" });
        var folder = await client.Create("/api/vaultfolders", new { name = "Plain", description = $"about {tag}", vaultId = vault });
        var item = await client.Create("/api/vaultitems", new { type = "Rdp", name = tag.ToUpperInvariant(), vaultId = vault, vaultFolderId = folder, host = "10.0.0.1" });
        try
        {
            var found = await Search(client, tag);
            Assert.Equal(["Vault", "VaultFolder", "VaultItem"], found.Select(f => f.GetProperty("type").GetString()));
            Assert.Equal(item, found[2].GetProperty("vaultItemId").GetString());
        }
        finally
        {
            await client.Call("DELETE", $"/api/vaultitems/{item}");
        }
    }

    [Fact]
    public async Task Equal_names_get_their_path_as_hint_and_a_vault_id_narrows_the_search()
    {
        var client = await server.LoginAsync();
        var tag = Tag();
        var left = await client.Create("/api/vaults", new { name = "Left" });
        var right = await client.Create("/api/vaults", new { name = "Right" });
        var parent = await client.Create("/api/vaultfolders", new { name = "Parent", vaultId = left });
        await client.Create("/api/vaultfolders", new { name = tag, vaultId = left, parentFolderId = parent });
        await client.Create("/api/vaultfolders", new { name = tag, vaultId = right });

        var hints = (await Search(client, tag)).Select(f => f.GetProperty("hint").GetString()).Order().ToList();
        Assert.Equal(["Left → Parent", "Right"], hints);
        Assert.Equal(right, (await Search(client, tag, right)).Single().GetProperty("vaultId").GetString());
    }

    [Fact]
    public async Task Search_leaves_out_what_the_caller_cannot_read()
    {
        var client = await server.LoginAsync();
        var tag = Tag();
        var nobody = await client.Create("/api/employeegroups", new { name = "nobody" });
        var vault = await client.Create("/api/vaults", new { name = tag });
        await client.Create("/api/vaultfolders", new { name = tag, vaultId = vault });
        Assert.Equal(2, (await Search(client, tag)).Count);

        await client.Call("POST", $"/api/vaults/{vault}", JsonApi.Upd<UpdateVault>(("newAccessControlEntries", new[] { new { employeeId = (string?)null, groupId = nobody, permission = "ReadWrite" } })));
        Assert.Empty(await Search(client, tag));
    }
}
