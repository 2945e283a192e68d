using System.Net;
using SyviDor.Remote.Server.Api.EmployeeGroups.Endpoints;

namespace SyviDor.Remote.Server.Tests;

[Collection(nameof(ServerCollection))]
public class EmployeeGroupTests(ServerFixture server)
{
    [Fact]
    public async Task Group_crud_with_members()
    {
        var client = await server.LoginAsync();
        var me = await EmployeeTests.MyId(client);
        var support = await client.Create("/api/employeegroups", new { name = "Support", employeeIds = new[] { me } });
        var sales = await client.Create("/api/employeegroups", new { name = "Sales" });
        Assert.Equal(me, (await client.Call("GET", $"/api/employeegroups/{support}")).Body.GetProperty("employeeIds")[0].GetString());

        var updated = (await client.Call("POST", $"/api/employeegroups/{support}", JsonApi.Upd<UpdateEmployeeGroup>(("newName", "Support 2"), ("newEmployeeIds", Array.Empty<string>())))).Body;
        Assert.Equal("Support 2", updated.GetProperty("name").GetString());
        Assert.Equal(0, updated.GetProperty("employeeIds").GetArrayLength());

        Assert.Equal(HttpStatusCode.NoContent, (await client.Call("DELETE", $"/api/employeegroups/{support}")).Status);
        var ids = (await client.Call("GET", "/api/employeegroups")).Body.EnumerateArray().Select(g => g.GetProperty("id").GetString()).ToList();
        Assert.Contains(sales, ids);
        Assert.DoesNotContain(support, ids);
    }

    [Fact]
    public async Task Delete_is_soft_the_group_stays_stored_marked_deleted()
    {
        var client = await server.LoginAsync();
        var group = await client.Create("/api/employeegroups", new { name = "Soon gone" });
        await client.Call("DELETE", $"/api/employeegroups/{group}");

        Assert.Equal(true, await server.Scalar("select mt_deleted from mt_doc_employeegroup where id = $1", group));
        Assert.Equal(HttpStatusCode.NotFound, (await client.Call("GET", $"/api/employeegroups/{group}")).Status);
        Assert.Equal(HttpStatusCode.NotFound, (await client.Call("DELETE", $"/api/employeegroups/{group}")).Status);
    }

    [Fact]
    public async Task Unknown_or_repeated_members_are_refused()
    {
        var client = await server.LoginAsync();
        var me = await EmployeeTests.MyId(client);
        Assert.Equal(HttpStatusCode.BadRequest, (await client.Call("POST", "/api/employeegroups", new { name = "Bad", employeeIds = new[] { "no-such-id" } })).Status);
        var group = await client.Create("/api/employeegroups", new { name = "Good" });
        var update = JsonApi.Upd<UpdateEmployeeGroup>(("newEmployeeIds", new[] { me, me }));
        Assert.Equal(HttpStatusCode.BadRequest, (await client.Call("POST", $"/api/employeegroups/{group}", update)).Status);
    }
}
