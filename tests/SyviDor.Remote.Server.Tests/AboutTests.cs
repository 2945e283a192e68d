using System.Net.Http.Json;
using System.Text.Json;

namespace SyviDor.Remote.Server.Tests;

[Collection(nameof(ServerCollection))]
public class AboutTests(ServerFixture server)
{
    [Fact]
    public async Task About_answers_version_and_licence_type_without_login()
    {
        var about = await server.CreateClient().GetFromJsonAsync<JsonElement>("/api/about");

        Assert.Equal("25.4.272", about.GetProperty("version").GetString());
        Assert.Equal("Unlicensed", about.GetProperty("license").GetString());
        Assert.False(about.GetProperty("auth").GetProperty("singleSignOnConfigured").GetBoolean());
    }
}
