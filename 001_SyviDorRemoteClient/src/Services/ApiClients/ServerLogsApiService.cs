/*
 * Fetches the list of server log files from the server, throwing ApiClientException when the call
 * yields null.
 */
using SyviDor.Remote.Client.Internal.Generated.Api;
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Services.ApiClients;

public class ServerLogsApiService(IApiClient client) : IServerLogsApiService
{
    public async Task<List<ServerLog>> GetFiles()
        => await client.Execute(f => f.Logs.GetAsync()) ?? throw new ApiClientException();
}
