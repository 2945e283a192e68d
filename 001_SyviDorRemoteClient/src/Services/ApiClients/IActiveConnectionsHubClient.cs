/*
 * Client for tracking live connections to vault items. AddActiveConnection returns an id, which
 * AddHeartbeat and RemoveActiveConnection then take, so adding must come first.
 * GetConnectedEmployees lists who is connected to an item.
 */
using SyviDor.Remote.Client.Internal.Generated.Api.Actionlogs;
using SyviDor.Remote.Client.Internal.Generated.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyviDor.Remote.Client.Services.ApiClients;

public interface IActiveConnectionsHubClient
{
    Task StartAutoReconnectLoop();
    Task<string> AddActiveConnection(string vaultItemId);
    Task AddHeartbeat(string id, string vaultItemId);
    Task RemoveActiveConnection(string id);
    Task<List<Employee>> GetConnectedEmployees(string vaultItemId);
}
