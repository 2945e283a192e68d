/*
 * Wraps the session log endpoints of the generated API client, sending every request through the
 * injected IApiClient's Execute, which receives a delegate over the generated request builder.
 * Creation, single read and update turn a null result into an ApiClientException. The list call is
 * the exception: it falls back to an empty list and takes the total count from the response
 * headers.
 */
using Microsoft.Kiota.Abstractions;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Api;
using SyviDor.Remote.Client.Internal.Generated.Api.Sessionlogs;
using SyviDor.Remote.Client.Internal.Generated.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SessionLog = SyviDor.Remote.Client.Internal.Generated.Models.SessionLog;

namespace SyviDor.Remote.Client.Services.ApiClients;

public class SessionLogApiService : ISessionLogApiService {
    private IApiClient _client;

    public SessionLogApiService(IApiClient client) {
       _client = client;
    }

    /// <summary>
    /// The POST returns a creation wrapper, and its Value is the log; a null wrapper and a null
    /// Value both end in the exception below.
    /// </summary>
    public async Task<SyviDor.Remote.Client.Internal.Generated.Models.SessionLog> CreateSessionLog(CreateSessionLog data) {
        var r = (await _client
            .Execute<SessionLogCreationResponse>(f => f.Sessionlogs.PostAsync(data)))?.Value;

        if (r == null) {
            throw new ApiClientException();
        }

        return r;
    }

    public async Task<(IReadOnlyList<Internal.Generated.Models.SessionLog>, int)> GetSessionLogs(
        string? vaultItemId = null, 
        string? employeeId = null, 
        int page = 1,
        int pageSize = 20) {

        // A new inspection option is made on every call and added to the request options, so each
        // call sees only the headers of its own response.
        var inspector = new Microsoft.Kiota.Http.HttpClientLibrary.Middleware.Options.HeadersInspectionHandlerOption {
            InspectResponseHeaders = true
        };

        // A null list becomes an empty list rather than an error, so callers get an empty page
        // instead of an exception.
        var r = await _client
            .Execute<List<SessionLog>>(f => f.Sessionlogs
                .GetAsync(requestConfiguration => {
                    requestConfiguration.Options.Add(inspector);
                    // Paging is always sent; with the defaults this asks for page 1 with 20 items.
                    requestConfiguration.QueryParameters.Page = page;
                    requestConfiguration.QueryParameters.PageSize = pageSize;
                    // Each filter is set only when given, so passing null leaves that filter out
                    // of the query.
                    if (vaultItemId != null) {
                        requestConfiguration.QueryParameters.VaultItemId = vaultItemId;
                    }
                    if (employeeId != null) {
                        requestConfiguration.QueryParameters.EmployeeId = employeeId;
                    }
                })
            ) ?? [];

        // This is read only after the awaited request, because the handler fills the response
        // headers while the request runs.
        var totalCount = inspector.ResponseHeaders.GetTotalCountHeader();

        return (
            r,
            totalCount
            );
    }

    public async Task<SessionLog> GetSessionLog(string sessionLogId) {
        var r = await _client
            .Execute<Internal.Generated.Models.SessionLog>(f => f.Sessionlogs[sessionLogId].GetAsync());

        if (r == null) {
            throw new ApiClientException();
        }

        return r;
    }

    public async Task<SessionLog> UpdateSessionLog(string sessionLogId, UpdateSessionLog data) {
        // Fields the caller left null are filled in place with HasValue false, so the sent body
        // always holds both update values; this changes the caller's object.
        data.NewComment ??= new StringUpdateValue { HasValue = false };
        data.SetEndedAt ??= new BooleanNullableUpdateValue { HasValue = false };

        var r = await _client
            .Execute<Internal.Generated.Models.SessionLog>(f => f.Sessionlogs[sessionLogId].PostAsync(data));

        if (r == null) {
            throw new ApiClientException();
        }

        return r;
    }
}
