/*
 * Reads and writes action logs on the server. GetActionLogs lets the caller set the request's
 * query parameters through a callback and may yield null, while CreateActionLog posts a new entry
 * and returns it.
 */
using SyviDor.Remote.Client.Internal.Generated.Api.Actionlogs;
using SyviDor.Remote.Client.Internal.Generated.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyviDor.Remote.Client.Services.ApiClients;

public interface IActionLogApiService
{
    Task<List<ActionLog>?> GetActionLogs(Action<ActionlogsRequestBuilder.ActionlogsRequestBuilderGetQueryParameters> configureParams);
    Task<ActionLog> CreateActionLog(CreateActionLog data);
}
