using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Hubs;

/// <summary>
/// Typed SignalR client contract; each call sends an ActiveConnectionsState.
/// </summary>
public interface IActiveConnectionsHubClient
{
	Task StateChanged(ActiveConnectionsState activeConnectionsState);
}
