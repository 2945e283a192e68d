using System.Net;
using SyviDor.Remote.Server.Api.Employees.Endpoints;

namespace SyviDor.Remote.Server.Tests;

[Collection(nameof(ServerCollection))]
public class EmployeeTests(ServerFixture server)
{
    internal static async Task<string> MyId(HttpClient client) => (await client.Call("GET", "/api/employees/me")).Body.GetProperty("id").GetString()!;

    /// <summary>Sets one of the caller's own rights (policy name in camelCase) through the update endpoint.</summary>
    internal static async Task SetOwnRight(HttpClient client, string right, bool value)
    {
        var body = JsonApi.Upd<UpdateEmployee>();
        body["rights"] = JsonApi.Upd<UpdateEmployeeRights>(("new" + char.ToUpper(right[0]) + right[1..], value));
        var (status, json, _) = await client.Call("POST", $"/api/employees/{await MyId(client)}", body);
        Assert.Equal(HttpStatusCode.OK, status);
        Assert.Equal(value, json.GetProperty("rights").GetProperty(right).GetBoolean());
    }

    [Fact]
    public async Task List_holds_the_admin()
    {
        var list = (await (await server.LoginAsync()).Call("GET", "/api/employees")).Body;
        Assert.Contains(list.EnumerateArray(), e => e.GetProperty("email").GetString() == ServerFixture.AdminEmail);
    }

    [Fact]
    public async Task Me_and_read_by_id_answer_the_employee_without_password_hash()
    {
        var client = await server.LoginAsync();
        var read = (await client.Call("GET", $"/api/employees/{await MyId(client)}")).Body;

        Assert.Equal(ServerFixture.AdminEmail, read.GetProperty("email").GetString());
        Assert.True(read.GetProperty("rights").GetProperty("employeeManagement").GetBoolean());
        Assert.False(read.TryGetProperty("passwordHash", out _));
    }

    // The unlicensed server holds one employee, the admin: a new one is over the limit, a taken email is refused first.
    [Theory]
    [InlineData("second@example.com", HttpStatusCode.PaymentRequired)]
    [InlineData("ADMIN@example.com", HttpStatusCode.BadRequest)]
    public async Task Create_refuses_a_taken_email_and_the_licence_limit(string email, HttpStatusCode expected)
    {
        var client = await server.LoginAsync();
        var (status, _, _) = await client.Call("POST", "/api/employees", new { firstName = "New", lastName = "One", email, password = "New-Password-1" });
        Assert.Equal(expected, status);
        Assert.Single((await client.Call("GET", "/api/employees")).Body.EnumerateArray());
    }

    [Fact]
    public async Task Update_renames_and_a_removed_right_answers_403_until_restored()
    {
        var client = await server.LoginAsync();
        var url = $"/api/employees/{await MyId(client)}";
        var body = JsonApi.Upd<UpdateEmployee>(("newFirstName", "Renamed"));
        body["rights"] = JsonApi.Upd<UpdateEmployeeRights>();
        var renamed = await client.Call("POST", url, body);
        Assert.Equal("Renamed", renamed.Body.GetProperty("firstName").GetString());

        await SetOwnRight(client, "employeeGroupManagement", false);
        try
        {
            Assert.Equal(HttpStatusCode.Forbidden, (await client.Call("POST", "/api/employeegroups", new { name = "refused" })).Status);
        }
        finally
        {
            await SetOwnRight(client, "employeeGroupManagement", true);
        }
        Assert.Equal(HttpStatusCode.Created, (await client.Call("POST", "/api/employeegroups", new { name = "allowed again" })).Status);
    }

    [Fact]
    public async Task Delete_refuses_oneself_and_unknown_ids()
    {
        var client = await server.LoginAsync();
        Assert.Equal(HttpStatusCode.BadRequest, (await client.Call("DELETE", $"/api/employees/{await MyId(client)}")).Status);
        Assert.Equal(HttpStatusCode.NotFound, (await client.Call("DELETE", "/api/employees/no-such-id")).Status);
    }

    [Fact]
    public async Task Change_own_password_needs_the_old_one()
    {
        var client = await server.LoginAsync();
        const string url = "/api/employees/me/actions/change-password";
        Assert.Equal(HttpStatusCode.BadRequest, (await client.Call("POST", url, new { oldPassword = "wrong", newPassword = "Own-Password-2" })).Status);
        Assert.Equal(HttpStatusCode.NoContent, (await client.Call("POST", url, new { oldPassword = ServerFixture.AdminPassword, newPassword = "Own-Password-2" })).Status);
        try
        {
            await server.LoginAsync(password: "Own-Password-2");
        }
        finally
        {
            await client.Call("POST", url, new { oldPassword = "Own-Password-2", newPassword = ServerFixture.AdminPassword });
        }
    }

    [Fact]
    public async Task Change_another_password_needs_no_old_one()
    {
        var client = await server.LoginAsync();
        var url = $"/api/employees/{await MyId(client)}/actions/change-password";
        Assert.Equal(HttpStatusCode.NoContent, (await client.Call("POST", url, new { newPassword = "Reset-Password-3" })).Status);
        try
        {
            await server.LoginAsync(password: "Reset-Password-3");
        }
        finally
        {
            await client.Call("POST", url, new { newPassword = ServerFixture.AdminPassword });
        }
        Assert.Equal(HttpStatusCode.NotFound, (await client.Call("POST", "/api/employees/no-such-id/actions/change-password", new { newPassword = "x" })).Status);
    }
}
