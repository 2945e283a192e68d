/*
 * Keeps one SignalR hub connection to the server that the shared API client points at, and holds
 * the latest connection state the hub pushes. ConnectToServer rebuilds the connection only when
 * the client's base URL differs from the one in use. It runs at startup, whenever credentials
 * change and on a 10-second timer, so a failed start is retried. Hub pushes are applied on the UI
 * dispatcher and announced through the messenger. Callers read connected employees for an item
 * from that state, with employee records taken from a cache that is refilled on a miss.
 */
using System.Windows.Threading;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Logging;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Services.Messengers;

namespace SyviDor.Remote.Client.Services.ApiClients;

public class ActiveConnectionsHubClient : IActiveConnectionsHubClient, IDisposable
{
    private readonly IApiClient _apiClient;
    private readonly IMessenger _messenger;
    private readonly ILogger<ActiveConnectionsHubClient> _logger;
    private readonly IEmployeeApiService _employeeApiService;
    private readonly Dispatcher _dispatcher;
    private readonly PeriodicTimer _autoReconnectTimer;
    private string? _baseUrl;
    private HubConnection? _connection;
    private ActiveConnectionsState? _state;
    private List<Employee>? _employeesCached;

    public ActiveConnectionsHubClient(
        IApiClient apiClient,
        IMessenger messenger,
        ILogger<ActiveConnectionsHubClient> logger,
        IEmployeeApiService employeeApiService,
        Dispatcher dispatcher)
    {
        _apiClient = apiClient;
        _messenger = messenger;
        _logger = logger;
        _employeeApiService = employeeApiService;
        _dispatcher = dispatcher;
        // One tick every 10 seconds drives RunAutoReconnectLoop; disposing the timer ends that
        // loop.
        _autoReconnectTimer = new PeriodicTimer(TimeSpan.FromSeconds(10));
        _messenger.Register<CredentialsChangedMessage>(this, OnCredentialsChanged);
    }

    public async Task StartAutoReconnectLoop()
    {
        await ConnectToServer();
        // The loop is started without awaiting and runs until the timer is disposed.
        _ = RunAutoReconnectLoop();
    }

    private async Task ConnectToServer()
    {
        // This check makes most timer ticks do nothing while connected to the same URL; a failed
        // start clears _baseUrl so the next tick tries again.
        if (_baseUrl == _apiClient.BaseUrl)
        {
            return;
        }

        if (_connection != null)
        {
            await _connection.DisposeAsync();
            _connection = null;
        }
        // State and cached employees belong to the old server, so they are dropped and listeners
        // are told to refresh before any new connection exists.
        _employeesCached = null;
        _state = null;
        _messenger.Send(new ActiveConnectionsStateChangedMessage());

        // With no URL or no signed-in user, the client stays disconnected with empty state until a
        // credentials change or a later tick. The URL seen is kept, so a URL that comes back later
        // counts as changed.
        if (_apiClient.BaseUrl == null || _apiClient.CurrentUser == null)
        {
            _baseUrl = _apiClient.BaseUrl;
            return;
        }

        _baseUrl = _apiClient.BaseUrl;
        _connection = new HubConnectionBuilder()
            .WithUrl(_baseUrl + "/api/hubs/activeconnections", options =>
            {
                // The token is read from CurrentUser on every request, so the hub's automatic
                // reconnects use the current token.
                options.AccessTokenProvider = () => Task.FromResult(_apiClient.CurrentUser?.DecryptedAccessToken);
            })
            .WithStatefulReconnect()
            .WithAutomaticReconnect()
            .Build();
        _connection.On<ActiveConnectionsState>("StateChanged", (state) =>
        {
            // Hub callbacks arrive off the UI thread; Invoke moves the state swap and the message
            // onto the dispatcher thread.
            _dispatcher.Invoke(() =>
            {
                _state = state;
                _messenger.Send(new ActiveConnectionsStateChangedMessage());
            });
        });

        try
        {
            await _connection.StartAsync();
        }
        catch (Exception e)
        {
            await _connection.DisposeAsync();
            _baseUrl = null;
            _logger.LogError(e, "Failed to start connection to ActiveConnectionsHub, will try soon again");
        }
    }

    /// <summary>
    /// Returns the id the hub assigns, or an empty string when not connected or when the call
    /// throws; callers pass that id to AddHeartbeat and RemoveActiveConnection.
    /// </summary>
    public async Task<string> AddActiveConnection(string vaultItemId)
    {
        if (_connection == null || _connection.State != HubConnectionState.Connected)
        {
            return string.Empty;
        }

        try
        {
            return await _connection.InvokeAsync<string>("AddActiveConnection", vaultItemId);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Failed to add active connection to ActiveConnectionsHub");
            return string.Empty;
        }
    }

    public async Task AddHeartbeat(string id, string vaultItemId)
    {
        if (_connection == null || _connection.State != HubConnectionState.Connected)
        {
            return;
        }
        try
        {
            // SendAsync does not wait for a hub result, unlike the invoke in AddActiveConnection.
            await _connection.SendAsync("AddHeartbeat", id, vaultItemId);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Failed to add heartbeat to ActiveConnectionsHub");
        }
    }

    public async Task RemoveActiveConnection(string id)
    {
        if (_connection == null || _connection.State != HubConnectionState.Connected)
        {
            return;
        }
        try
        {
            await _connection.SendAsync("RemoveActiveConnection", id);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Failed to remove active connection from ActiveConnectionsHub");
        }
    }

    public async Task<List<Employee>> GetConnectedEmployees(string vaultItemId)
    {
        if (string.IsNullOrWhiteSpace(vaultItemId))
        {
            return new List<Employee>();
        }
        
        // Reads only the last state pushed by the hub; with no state yet the result is empty.
        var employeeIds = _state?.ActiveConnections?.Where(f => f.VaultItemId == vaultItemId).Select(f => f.EmployeeId) ?? Array.Empty<string>();
        var employees = new List<Employee>();
        foreach (var employeeId in employeeIds)
        {
            var employee = _employeesCached?.FirstOrDefault(f => f.Id == employeeId);
            // A cache miss reloads the whole employee list, once for each missing id. Example: the
            // state lists A and B for the item and the cache holds only A, so B triggers a reload;
            // if B is still absent it is skipped and the result is [A].
            if (employee == null)
            {
                try
                {
                    _employeesCached = await _employeeApiService.GetEmployees();
                    employee = _employeesCached.FirstOrDefault(f => f.Id == employeeId);
                    if (employee == null)
                    {
                        continue;
                    }
                }
                catch (Exception e)
                {
                    // A failed reload discards employees already found and returns an empty list.
                    _logger.LogError(e, "Couldn't get the list of employees, returning empty list early");
                    return new List<Employee>();
                }
            }
            employees.Add(employee);
        }
        return employees;
    }

    public void Dispose()
    {
        // Blocks on the async dispose, because IDisposable offers only a synchronous Dispose.
        _connection?.DisposeAsync().GetAwaiter().GetResult();
        _autoReconnectTimer.Dispose();
    }


    /// <summary>
    /// async void because the messenger callback returns nothing.
    /// </summary>
    private async void OnCredentialsChanged(CredentialsChangedMessage message)
    {
        // Another user (or none) on the same server must not keep the old user's hub connection.
        _baseUrl = null;
        await ConnectToServer();
    }

    private async Task RunAutoReconnectLoop()
    {
        while (await _autoReconnectTimer.WaitForNextTickAsync())
        {
            await ConnectToServer();
        }
    }
}
