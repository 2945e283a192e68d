using System.Net;
using System.Text.Json;
using SyviDor.Remote.Server.Api.AdditionalApps.Endpoints;
using SyviDor.Remote.Server.Api.VaultFolders.Endpoints;
using SyviDor.Remote.Server.Api.VaultItems.Endpoints;

namespace SyviDor.Remote.Server.Tests;

[Collection(nameof(ServerCollection))]
public class VaultItemCredentialTests(ServerFixture server)
{
    private static Dictionary<string, object?> Pw(string password) => JsonApi.Upd<UpdatePassword>(("plainTextPassword", password));
    private static Dictionary<string, object?> Rdp(string user, string password) => JsonApi.Upd<UpdateRdpCredential>(("newUsername", user), ("newPassword", Pw(password)));

    private static async Task<JsonElement> Credentials(HttpClient client, string item, bool dryRun = false, bool totpOnly = false)
    {
        var (status, body, _) = await client.Call("POST", $"/api/vaultitems/{item}/actions/get-credentials", new { dryRun, totpOnly });
        Assert.Equal(HttpStatusCode.OK, status);
        return body;
    }

    /// <summary>Runs the check on a new item in folder Sub of Top and deletes the vault afterwards.</summary>
    private async Task WithItem(object create, Func<HttpClient, string, string, string, Task> check)
    {
        var client = await server.LoginAsync();
        var vault = await client.Create("/api/vaults", new { name = "Creds" });
        var top = await client.Create("/api/vaultfolders", new { name = "Top", vaultId = vault });
        var sub = await client.Create("/api/vaultfolders", new { name = "Sub", vaultId = vault, parentFolderId = top });
        var body = JsonSerializer.SerializeToNode(create, ServerFixture.Json)!.AsObject();
        body["vaultId"] = vault;
        body["vaultFolderId"] = sub;
        var item = await client.Create("/api/vaultitems", body);
        try { await check(client, item, top, sub); }
        finally { await client.Call("DELETE", $"/api/vaults/{vault}"); }
    }

    [Fact]
    public Task Order_is_personal_item_then_personal_folders_then_shared_item_then_shared_folders() => WithItem(new { type = "Rdp", name = "R" }, async (client, item, top, sub) =>
    {
        async Task Expect(string user, bool personal, string source)
        {
            var c = await Credentials(client, item);
            Assert.Equal(user, c.GetProperty("username").GetString());
            Assert.Equal(user + "-pw", c.GetProperty("password").GetString());
            Assert.Equal(personal, c.GetProperty("isPersonal").GetBoolean());
            Assert.Equal(source, c.GetProperty("source").GetProperty("name").GetString());
        }
        Assert.Equal(JsonValueKind.Null, (await Credentials(client, item)).GetProperty("username").ValueKind);
        await client.Call("POST", $"/api/vaultfolders/{top}", JsonApi.Upd<UpdateVaultFolder>(("newRdpCredential", Rdp("top", "top-pw"))));
        await Expect("top", false, "Top");
        await client.Call("POST", $"/api/vaultitems/{item}", JsonApi.Upd<UpdateVaultItem>(("newCredential", Rdp("item", "item-pw"))));
        await Expect("item", false, "R");
        await client.Call("POST", $"/api/vaultfolders/{top}", JsonApi.Upd<UpdateVaultFolder>(("newPersonalRdpCredential", Rdp("mine-top", "mine-top-pw"))));
        await Expect("mine-top", true, "Top");
        await client.Call("POST", $"/api/vaultitems/{item}", JsonApi.Upd<UpdateVaultItem>(("newPersonalCredential", Rdp("mine", "mine-pw"))));
        await Expect("mine", true, "R");
    });

    [Fact]
    public Task Parent_folders_are_skipped_when_the_item_does_not_use_them() => WithItem(new { type = "Vnc", name = "V" }, async (client, item, top, _) =>
    {
        await client.Call("POST", $"/api/vaultfolders/{top}", JsonApi.Upd<UpdateVaultFolder>(("newVncCredential", JsonApi.Upd<UpdateVncCredential>(("newPassword", Pw("folder"))))));
        Assert.Equal("folder", (await Credentials(client, item)).GetProperty("password").GetString());
        await client.Call("POST", $"/api/vaultitems/{item}", JsonApi.Upd<UpdateVaultItem>(("newUseCredentialsFromParentFolders", false)));
        Assert.Equal(JsonValueKind.Null, (await Credentials(client, item)).GetProperty("password").ValueKind);
    });

    [Fact]
    public Task Dry_run_hides_values_and_totp_only_gives_just_the_code() => WithItem(new { type = "Website", name = "W", username = "u", password = "p" }, async (client, item, _, _) =>
    {
        await client.Call("POST", $"/api/vaultitems/{item}", JsonApi.Upd<UpdateVaultItem>(("newWebsiteCredential",
            JsonApi.Upd<UpdateWebsiteCredential>(("newTotp", JsonApi.Upd<UpdateTotp>(("secret", "JBSWY3DPEHPK3PXP"), ("digits", 8)))))));
        var full = await Credentials(client, item);
        Assert.Equal("p", full.GetProperty("password").GetString());
        Assert.Matches("^[0-9]{8}$", full.GetProperty("totp").GetString());

        var dry = await Credentials(client, item, dryRun: true);
        Assert.True(dry.GetProperty("isDryRun").GetBoolean());
        Assert.All(new[] { "username", "password", "totp" }, p => Assert.Equal(JsonValueKind.Null, dry.GetProperty(p).ValueKind));

        var totp = await Credentials(client, item, totpOnly: true);
        Assert.Equal(JsonValueKind.Null, totp.GetProperty("password").ValueKind);
        Assert.Matches("^[0-9]{8}$", totp.GetProperty("totp").GetString());
    });

    [Fact]
    public async Task Additional_app_arguments_are_filled_from_the_item()
    {
        var client = await server.LoginAsync();
        var app = await client.Create("/api/additionalapps", new { name = "Tool" });
        var update = JsonApi.Upd<UpdateAdditionalApp>(("newFilePath", "/opt/tool"), ("newArgsTemplate", "{Host}:{Port} {Domain}\\{Username} {Password}"));
        foreach (var input in new[] { "newHost", "newPort", "newDomain", "newUsername", "newPassword" })
            update[input] = JsonApi.Upd<UpdateAdditionalAppInput>(("enabled", true));
        Assert.Equal(HttpStatusCode.OK, (await client.Call("POST", $"/api/additionalapps/{app}", update)).Status);

        await WithItem(new { type = "AdditionalApp", name = "A", additionalAppId = app, host = "h", domain = "d", username = "u", password = "p" }, async (client, item, _, _) =>
        {
            await client.Call("POST", $"/api/vaultitems/{item}", JsonApi.Upd<UpdateVaultItem>(("newPort", 22)));
            var c = await Credentials(client, item);
            Assert.Equal("/opt/tool", c.GetProperty("additionalAppFilePath").GetString());
            Assert.Equal("h:22 d\\u p", c.GetProperty("args").GetString());
            Assert.Equal(JsonValueKind.Null, (await Credentials(client, item, dryRun: true)).GetProperty("args").ValueKind);
        });
    }

    [Fact]
    public Task Gateway_credential_is_personal_before_shared() => WithItem(new { type = "Rdp", name = "G", username = "u" }, async (client, item, top, _) =>
    {
        object Gateway(params (string, object?)[] set) => JsonApi.Upd<UpdateVaultFolder>(("newRdpGateway", JsonApi.Upd<UpdateRdpGateway>(set)));
        var shared = ("newCredential", (object?)JsonApi.Upd<UpdateRdpGatewayCredential>(("newUsername", "gw"), ("newPassword", Pw("gw-pw"))));
        await client.Call("POST", $"/api/vaultfolders/{top}", Gateway(("newUsage", "AlwaysUseSpecifiedGateway"), ("newHost", "gw.example"), shared));
        var c = await Credentials(client, item);
        Assert.Equal(("gw.example", "gw", "gw-pw"), (c.GetProperty("gatewayHost").GetString(), c.GetProperty("gatewayUsername").GetString(), c.GetProperty("gatewayPassword").GetString()));

        await client.Call("POST", $"/api/vaultfolders/{top}", Gateway(("newPersonalCredential", JsonApi.Upd<UpdateRdpGatewayCredential>(("newUsername", "my-gw")))));
        Assert.Equal("my-gw", (await Credentials(client, item)).GetProperty("gatewayUsername").GetString());
    });

    [Fact]
    public Task File_browser_credentials_carry_the_account_name() => WithItem(new { type = "FileBrowser", name = "F", username = "u", fileBrowserAccountName = "acct" }, async (client, item, _, _) =>
    {
        var c = await Credentials(client, item);
        Assert.Equal(("u", "acct"), (c.GetProperty("username").GetString(), c.GetProperty("accountName").GetString()));
    });

    [Fact]
    public Task Closed_item_gives_no_credentials() => WithItem(new { type = "Ssh", name = "S", username = "u" }, async (client, item, _, sub) =>
    {
        var (me, _, _) = await VaultTests.Principals(client);
        var gate = await client.Create("/api/employeegroups", new { name = "gate", employeeIds = new[] { me } });
        await VaultTests.SetAcl(client, $"/api/vaultfolders/{sub}", VaultTests.Ace(null, gate, "ReadWrite"));
        await VaultTests.SetMembers(client, gate);
        Assert.Equal(HttpStatusCode.Forbidden, (await client.Call("POST", $"/api/vaultitems/{item}/actions/get-credentials", new { dryRun = false, totpOnly = false })).Status);
        await VaultTests.SetMembers(client, gate, me);
    });

    [Fact]
    public Task Supremo_entry_without_password_answers_and_with_one_stops_at_the_hidden_api_key() => WithItem(new { type = "Supremo", name = "S" }, async (client, item, _, _) =>
    {
        Assert.Equal(JsonValueKind.Null, (await Credentials(client, item)).GetProperty("supremoOtp").ValueKind);
        await client.Call("POST", $"/api/vaultitems/{item}", JsonApi.Upd<UpdateVaultItem>(("newSupremoCredential", JsonApi.Upd<UpdateSupremoCredential>(("newPassword", Pw("secret"))))));
        // The key stays hidden (its resource entry has no value), so no request is made.
        var error = await Assert.ThrowsAsync<ArgumentOutOfRangeException>(() => client.Call("POST", $"/api/vaultitems/{item}/actions/get-credentials", new { dryRun = false, totpOnly = false }));
        Assert.Contains("SupremoService", error.StackTrace);
    });
}
