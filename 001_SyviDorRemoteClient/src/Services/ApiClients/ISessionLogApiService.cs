/*
 * Creates, reads and updates session logs on the server. Single reads and updates may return null.
 */
using SyviDor.Remote.Client.Internal.Generated.Api.Sessionlogs;
using SyviDor.Remote.Client.Internal.Generated.Api.Sessionlogs.Item;
using SyviDor.Remote.Client.Internal.Generated.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyviDor.Remote.Client.Services.ApiClients;

public interface ISessionLogApiService
{
    Task<SessionLog> CreateSessionLog(CreateSessionLog data);
    
    /// <summary>
    /// Paged query that returns one page of logs together with the total count. Both filters are
    /// optional, the page defaults to 1, and the page size defaults to IApiClient.DefaultPageSize,
    /// which is 20.
    /// </summary>
    Task<(IReadOnlyList<SessionLog> items, int total)> GetSessionLogs(
        string? vaultItemId = null,
        string? employeeId = null,
        int page = 1,
        int pageSize = IApiClient.DefaultPageSize);

    Task<SessionLog?> GetSessionLog(string sessionLogId);

    Task<SessionLog?> UpdateSessionLog(string sessionLogId, UpdateSessionLog data);
}
