using System.Collections.Immutable;

namespace SyviDor.Remote.Server.Services;

public sealed record ActiveConnectionsState(ImmutableList<ActiveConnection> ActiveConnections, long Version);

public sealed record ActiveConnection(
    string Id,
    string VaultItemId,
    string EmployeeId,
    DateTimeOffset StartedAt,
    DateTimeOffset LastHeartbeatAt
);

public class ActiveConnectionsService : IActiveConnectionsService
{
    public ActiveConnectionsState Current => _current;

    private const int TimeoutAfterMinutes = 3;
    /// <summary>
    /// Version rises by one with each committed update. State is immutable, so Current is always a
    /// consistent snapshot.
    /// </summary>
    private ActiveConnectionsState _current = new(ImmutableList<ActiveConnection>.Empty, Version: 1);

    public (ActiveConnectionsState State, string Id) AddActiveConnection(string vaultItemId, string employeeId)
    {
        // The id is created outside the lambda so that retries add the same id that is returned.
        var id = Ulid.NewUlid().ToString();
        var state = UpdateState(state =>
        {
            var activeConnection = new ActiveConnection(id, vaultItemId, employeeId, DateTimeOffset.UtcNow, DateTimeOffset.UtcNow);
            return state with { ActiveConnections = state.ActiveConnections.Add(activeConnection) };
        });
        return (state, id);
    }

    /// <summary>
    /// Adds a heartbeat if the connection exists, otherwise adds a new connection with the same id, vaultItemId and employeeId given.
    /// </summary>
    public ActiveConnectionsState AddHeartbeat(string id, string vaultItemId, string employeeId)
    {
        return UpdateState(state =>
        {
            var item = state.ActiveConnections.FirstOrDefault(f => f.Id == id);
            if (item == null)
            {
                // Recreates a connection already dropped by timeout under the caller's id.
                // StartedAt restarts at now.
                var newItem = new ActiveConnection(id, vaultItemId, employeeId, DateTimeOffset.UtcNow, DateTimeOffset.UtcNow);
                return state with { ActiveConnections = state.ActiveConnections.Add(newItem) };
            }

            var updatedItem = item with { LastHeartbeatAt = DateTimeOffset.UtcNow };
            return state with { ActiveConnections = state.ActiveConnections.Replace(item, updatedItem) };
        });
    }

    public ActiveConnectionsState RemoveActiveConnection(string id)
    {
        return UpdateState(state =>
        {
            var item = state.ActiveConnections.FirstOrDefault(f => f.Id == id);
            if (item == null)
            {
                return state;
            }
            
            return state with { ActiveConnections = state.ActiveConnections.Remove(item) };
        });
    }
    
    private ActiveConnectionsState UpdateState(Func<ActiveConnectionsState, ActiveConnectionsState> modify)
    {
        ActiveConnectionsState updatedState;
        do
        {
            var previousState = _current;
            updatedState = modify(previousState);
            // Every update drops timed-out connections and bumps Version, even when modify
            // returned the state unchanged, such as removing an unknown id.
            updatedState = ApplyDefaultChanges(updatedState);
            // Compares by reference. If another thread swapped _current since it was read, retry
            // on the fresh state, so modify may run more than once and must have no side effects.
            var realPreviousState = Interlocked.CompareExchange(ref _current, updatedState, previousState);
            if (realPreviousState == previousState)
            {
                // The actual previous state is the same as than the one we compared to.
                // This means the atomic swap succeeded and we're done.
                break;
            }
        } while (true);

        return updatedState;

        ActiveConnectionsState ApplyDefaultChanges(ActiveConnectionsState state)
        {
            var now = DateTimeOffset.UtcNow;
            var timeoutAfter = TimeSpan.FromMinutes(TimeoutAfterMinutes);
            var activeConnections = state.ActiveConnections
                .Where(e => now - e.LastHeartbeatAt < timeoutAfter)
                .ToImmutableList();
            return state with
            {
                Version = state.Version + 1,
                ActiveConnections = activeConnections,
            };
        }
    }
}
