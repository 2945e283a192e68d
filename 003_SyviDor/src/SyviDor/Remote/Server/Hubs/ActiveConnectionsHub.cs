/*
 * SignalR hub that tracks which vault items authenticated users currently have open and pushes the
 * shared state to clients. Adding or removing a connection broadcasts the updated state to every
 * client. Heartbeats update the service without a broadcast, and a newly connected client receives
 * the current state for itself only.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.SignalR;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Hubs;

[Authorize]
public class ActiveConnectionsHub(
    IActiveConnectionsService activeConnectionsService,
    ICurrentUserService currentUserService) : Hub<IActiveConnectionsHubClient>
{
    /// <summary>
    /// The returned id is what the client later passes to AddHeartbeat and RemoveActiveConnection.
    /// </summary>
    public async Task<string> AddActiveConnection(string vaultItemId)
    {
        var (activeConnections, id) = activeConnectionsService.AddActiveConnection(vaultItemId, currentUserService.RequiredCurrentUser.Id);
        await Clients.All.StateChanged(activeConnections);
        return id;
    }

    public void AddHeartbeat(string id, string vaultItemId)
    {
        activeConnectionsService.AddHeartbeat(id, vaultItemId, currentUserService.RequiredCurrentUser.Id);
    }

    public async Task RemoveActiveConnection(string id)
    {
        var activeConnections = activeConnectionsService.RemoveActiveConnection(id);
        await Clients.All.StateChanged(activeConnections);
    }

    public override async Task OnConnectedAsync()
    {
        var state = activeConnectionsService.Current;
        await Clients.Caller.StateChanged(state);
    }
}
