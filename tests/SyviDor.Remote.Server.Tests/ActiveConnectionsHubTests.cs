using System.Net;
using System.Text.Json;
using System.Threading.Channels;
using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.SignalR.Client;

namespace SyviDor.Remote.Server.Tests;

[Collection(nameof(ServerCollection))]
public class ActiveConnectionsHubTests(ServerFixture server)
{
    private HubConnection Connect(string? token) => new HubConnectionBuilder()
        .WithUrl(new Uri(server.Server.BaseAddress, "/api/hubs/activeconnections"), o =>
        {
            o.HttpMessageHandlerFactory = _ => server.Server.CreateHandler();
            o.Transports = HttpTransportType.LongPolling;
            o.AccessTokenProvider = () => Task.FromResult(token);
        })
        .Build();

    private static Channel<JsonElement> States(HubConnection connection)
    {
        var states = Channel.CreateUnbounded<JsonElement>();
        connection.On<JsonElement>("StateChanged", s => states.Writer.TryWrite(s));
        return states;
    }

    private static async Task<JsonElement> Next(Channel<JsonElement> states, Func<JsonElement, bool> match)
    {
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(20));
        while (true)
        {
            var state = await states.Reader.ReadAsync(timeout.Token);
            if (match(state)) return state;
        }
    }

    private static bool Holds(JsonElement state, string id) =>
        state.GetProperty("activeConnections").EnumerateArray().Any(c => c.GetProperty("id").GetString() == id);

    [Fact]
    public async Task Add_heartbeat_and_remove_are_broadcast_to_all_clients()
    {
        var client = await server.LoginAsync();
        var token = client.DefaultRequestHeaders.Authorization!.Parameter;
        await using var user = Connect(token);
        await using var watcher = Connect(token);
        var watched = States(watcher);
        await user.StartAsync();
        await watcher.StartAsync();
        await Next(watched, _ => true);

        var id = await user.InvokeAsync<string>("AddActiveConnection", "item-1");
        var added = (await Next(watched, s => Holds(s, id))).GetProperty("activeConnections").EnumerateArray().Single(c => c.GetProperty("id").GetString() == id);
        Assert.Equal("item-1", added.GetProperty("vaultItemId").GetString());
        Assert.Equal(await EmployeeTests.MyId(client), added.GetProperty("employeeId").GetString());

        await user.InvokeAsync("RemoveActiveConnection", id);
        await Next(watched, s => !Holds(s, id));
    }

    [Fact]
    public async Task A_heartbeat_for_a_dropped_connection_adds_it_again()
    {
        var token = (await server.LoginAsync()).DefaultRequestHeaders.Authorization!.Parameter;
        await using var user = Connect(token);
        await user.StartAsync();
        var id = await user.InvokeAsync<string>("AddActiveConnection", "item-2");
        await user.InvokeAsync("RemoveActiveConnection", id);
        await user.InvokeAsync("AddHeartbeat", id, "item-2");

        // A client that connects now gets the current state first.
        await using var late = Connect(token);
        var states = States(late);
        await late.StartAsync();
        Assert.True(Holds(await Next(states, _ => true), id));
        await user.InvokeAsync("RemoveActiveConnection", id);
    }

    [Fact]
    public async Task Hub_refuses_connections_without_login()
    {
        await server.LoginAsync();
        await using var anonymous = Connect(null);
        var error = await Assert.ThrowsAsync<HttpRequestException>(() => anonymous.StartAsync());
        Assert.Equal(HttpStatusCode.Unauthorized, error.StatusCode);
    }
}
