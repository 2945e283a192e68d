/*
 * Reads and writes the server's action log (GET and POST /api/actionlogs).
 */
using SyviDor.Remote.Client.Internal.Generated.Api.Actionlogs;
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Services.ApiClients;

public class ActionLogApiService(IApiClient client) : IActionLogApiService
{
    public async Task<List<ActionLog>?> GetActionLogs(Action<ActionlogsRequestBuilder.ActionlogsRequestBuilderGetQueryParameters> configureParams) =>
        await client.Execute(f => f.Actionlogs.GetAsync(c => configureParams(c.QueryParameters)));

    public async Task<ActionLog> CreateActionLog(CreateActionLog data) =>
        (await client.Execute(f => f.Actionlogs.PostAsync(data)))?.Value ?? throw new ApiClientException();
}
