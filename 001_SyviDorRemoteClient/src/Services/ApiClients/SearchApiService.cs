/*
 * Sends a search request to the server and returns the matching items, throwing ApiClientException
 * when the call yields null.
 */
using SyviDor.Remote.Client.Internal.Generated.Api;
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Services.ApiClients;

public class SearchApiService(IApiClient client) : ISearchApiService
{
    public async Task<List<SearchItem>> Search(Search search)
        => await client.Execute(f => f.Search.PostAsync(search)) ?? throw new ApiClientException();
}
