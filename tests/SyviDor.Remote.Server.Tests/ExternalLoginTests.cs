using System.Net;
using System.Net.Http.Headers;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;

namespace SyviDor.Remote.Server.Tests;

/// <summary>Single sign-on against the OpenID Connect provider stand-in, configured while each test runs.</summary>
[Collection(nameof(ServerCollection))]
public class ExternalLoginTests(ServerFixture server)
{
    /// <summary>
    /// start-external-login, the provider's authorize step (approving its user at once and redirecting to the server's
    /// callback, as the browser would follow it) and finish with that redirect.
    /// </summary>
    private async Task<(HttpClient Client, (HttpStatusCode Status, JsonElement Body, HttpResponseMessage) Finish)> SignInAsync(
        string email, bool cookie, bool createNewUsers = false)
    {
        await using var provider = await StandIn.StartAsync("OidcProvider", _ => ["--Email", email, "--GivenName", "Sam", "--ClientId", "syvidor"]);
        using var settings = StandIn.Configure(server, ("Auth__Authority", provider.Url), ("Auth__ClientId", "syvidor"),
            ("Auth__CreateNewUsersAutomatically", createNewUsers.ToString()));
        var client = server.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
        var start = (await client.Call("POST", "/api/auth/start-external-login", new { clientType = cookie ? "Web" : "Desktop" })).Body;
        var authorizeUrl = start.GetProperty("authorizeUrl").GetString()!;
        using var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        var callback = (await browser.GetAsync(authorizeUrl)).Headers.Location!.ToString();

        Assert.StartsWith(start.GetProperty("redirectUrl").GetString()!, callback);
        Assert.EndsWith($"auth/callback?client={(cookie ? "Web" : "Desktop")}", start.GetProperty("redirectUrl").GetString());
        return (client, await client.Call("POST", cookie ? "/api/auth/finish-external-cookielogin" : "/api/auth/finish-external-login",
            new { authorizeUrl, redirectedUrl = callback }));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public async Task Sign_in_through_the_provider_with_bearer_token_or_cookie(bool cookie)
    {
        var (client, (status, body, _)) = await SignInAsync(ServerFixture.AdminEmail, cookie);
        if (!cookie)
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", body.GetProperty("accessToken").GetString());

        Assert.Equal(cookie ? HttpStatusCode.Found : HttpStatusCode.OK, status);
        Assert.Equal(ServerFixture.AdminEmail, (await client.Call("GET", "/api/employees/me")).Body.GetProperty("email").GetString());
    }

    [Theory]
    [InlineData(false, HttpStatusCode.BadRequest)]
    [InlineData(true, HttpStatusCode.PaymentRequired)]
    public async Task An_unknown_employee_is_refused_or_created_only_within_the_licence(bool createNewUsers, HttpStatusCode expected)
    {
        var (_, (status, _, _)) = await SignInAsync("sam.new@example.com", cookie: false, createNewUsers);

        Assert.Equal(expected, status);
    }
}
