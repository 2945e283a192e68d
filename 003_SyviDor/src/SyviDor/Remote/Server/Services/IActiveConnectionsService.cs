namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Every mutation returns the resulting state; Current reads it without changing anything.
/// </summary>
public interface IActiveConnectionsService
{
	ActiveConnectionsState Current { get; }

	(ActiveConnectionsState State, string Id) AddActiveConnection(string vaultItemId, string employeeId);
	ActiveConnectionsState AddHeartbeat(string id, string vaultItemId, string employeeId);
	ActiveConnectionsState RemoveActiveConnection(string id);
}
