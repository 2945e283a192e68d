/*
 * Create, read, update and delete calls for additional app definitions on the server. Single-item
 * get, update and create may return null, and get, update and delete address the app by its id
 * string. GetAdditionalApps returns the full list.
 */
using SyviDor.Remote.Client.Internal.Generated.Api.Additionalapps;
using SyviDor.Remote.Client.Internal.Generated.Api.Additionalapps.Item;
using SyviDor.Remote.Client.Internal.Generated.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyviDor.Remote.Client.Services.ApiClients;

public interface IAdditionalAppApiService
{ 
    Task<List<AdditionalApp>> GetAdditionalApps();

    Task<AdditionalApp?> GetAdditionalApp(string additionalAppId);

    Task<AdditionalApp?> UpdateAdditionalApp(string additionalAppId, UpdateAdditionalApp data);

    Task<AdditionalApp?> CreateNewAdditionalApp(CreateAdditionalApp data);

    Task DeleteAdditionalApp(string additionalAppId);
}
