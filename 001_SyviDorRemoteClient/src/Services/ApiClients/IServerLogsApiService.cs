/*
 * Lists the server's log files. GetFiles may return null rather than an empty list.
 */
using SyviDor.Remote.Client.Internal.Generated.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyviDor.Remote.Client.Services.ApiClients;

public interface IServerLogsApiService
{
    Task<List<ServerLog>?> GetFiles();
}
