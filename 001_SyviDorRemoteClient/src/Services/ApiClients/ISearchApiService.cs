/*
 * Single server search call that takes a Search request and returns a list of SearchItem results,
 * with a return type that is not nullable.
 */
using SyviDor.Remote.Client.Internal.Generated.Api.Search;
using SyviDor.Remote.Client.Internal.Generated.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyviDor.Remote.Client.Services.ApiClients;

public interface ISearchApiService
{
    /// <summary>
    /// Search for vaults, folders and items the currently active user has access to.
    /// </summary>
    /// <param name="search"></param>
    /// <returns></returns>
    Task<List<SearchItem>> Search(Search search);
}
