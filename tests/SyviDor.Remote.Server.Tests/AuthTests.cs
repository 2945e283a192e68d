using System.Net;

namespace SyviDor.Remote.Server.Tests;

[Collection(nameof(ServerCollection))]
public class AuthTests(ServerFixture server)
{
    private static object Admin(string password = ServerFixture.AdminPassword) => new { email = ServerFixture.AdminEmail, password };

    [Fact]
    public async Task Login_gives_a_bearer_token_and_refuses_a_wrong_password()
    {
        var client = server.CreateClient();
        var login = await client.Call("POST", "/api/auth/login", Admin());
        client.DefaultRequestHeaders.Authorization = new("Bearer", login.Body.GetProperty("accessToken").GetString());

        Assert.Equal(ServerFixture.AdminEmail, (await client.Call("GET", "/api/employees/me")).Body.GetProperty("email").GetString());
        Assert.Equal(HttpStatusCode.BadRequest, (await client.Call("POST", "/api/auth/login", Admin("wrong"))).Status);
    }

    [Fact]
    public async Task Refresh_trades_the_refresh_token_for_a_new_token_and_refuses_a_forged_one()
    {
        var client = server.CreateClient();
        var login = (await client.Call("POST", "/api/auth/login", Admin())).Body;
        var refreshed = await client.Call("POST", "/api/auth/refresh", new { refreshToken = login.GetProperty("refreshToken").GetString() });
        client.DefaultRequestHeaders.Authorization = new("Bearer", refreshed.Body.GetProperty("accessToken").GetString());

        Assert.Equal(HttpStatusCode.OK, (await client.Call("GET", "/api/employees/me")).Status);
        Assert.Equal(HttpStatusCode.Unauthorized, (await client.Call("POST", "/api/auth/refresh", new { refreshToken = "forged" })).Status);
    }

    [Fact]
    public async Task Cookie_login_and_logout_redirect_only_to_local_urls()
    {
        var client = server.CreateClient(new() { AllowAutoRedirect = false });
        var login = await client.Call("POST", "/api/auth/cookielogin?returnUrl=/about", Admin());
        Assert.Equal("/about", login.Response.Headers.Location?.OriginalString);
        Assert.Equal(HttpStatusCode.OK, (await client.Call("GET", "/api/employees/me")).Status);

        var logout = await client.Call("GET", "/api/auth/cookielogout?returnUrl=//elsewhere.example");
        Assert.Equal("/", logout.Response.Headers.Location?.OriginalString);
        Assert.Equal(HttpStatusCode.Unauthorized, (await client.Call("GET", "/api/employees/me")).Status);
    }

    [Fact]
    public async Task Cookie_logout_refuses_a_bearer_login() =>
        Assert.Equal(HttpStatusCode.BadRequest, (await (await server.LoginAsync()).Call("GET", "/api/auth/cookielogout")).Status);

    [Fact]
    public async Task Without_login_the_api_answers_401() =>
        Assert.Equal(HttpStatusCode.Unauthorized, (await server.CreateClient().Call("GET", "/api/employees")).Status);

    // Application:ClientUserAgent names the client; a beta server takes only its own version. The DELETE has no pre-generated handler.
    [Theory]
    [InlineData("SyviDor.Remote.Client/25.4.272", "GET", "/api/employees/me", HttpStatusCode.OK)]
    [InlineData("SyviDor.Remote.Client/25.4.271", "GET", "/api/employees/me", HttpStatusCode.UpgradeRequired)]
    [InlineData("SyviDor.Remote.Client/25.4.273", "DELETE", "/api/employeegroups/none", HttpStatusCode.UpgradeRequired)]
    [InlineData("OtherProduct/1.0", "GET", "/api/employees/me", HttpStatusCode.OK)]
    [InlineData("SyviDor.Remote.Client/1.0", "GET", "/api/about", HttpStatusCode.OK)]
    public async Task A_client_of_another_version_gets_426(string userAgent, string method, string url, HttpStatusCode expected)
    {
        var client = await server.LoginAsync();
        client.DefaultRequestHeaders.UserAgent.ParseAdd(userAgent);
        var (status, body, _) = await client.Call(method, url);

        Assert.Equal(expected, status);
        if (expected == HttpStatusCode.UpgradeRequired)
            Assert.Equal("25.4.272", body.GetProperty("ExpectedVersion").GetString());
    }
}
