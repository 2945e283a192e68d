/*
 * Wraps the generated API client's additional-apps endpoints for list, read, update, create and
 * delete. Each call goes through _apiClient.Execute, and a null result is turned into an
 * ApiClientException instead of being returned. The update call first fills every field the caller
 * left null, so the request always carries each update wrapper.
 */
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Services.ApiClients;

public class AdditionalAppApiService : IAdditionalAppApiService
{
    private IApiClient _apiClient;

    public AdditionalAppApiService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<AdditionalApp>> GetAdditionalApps()
    {
        // A null response throws rather than yielding an empty list.
        return await _apiClient.Execute(f => f.Additionalapps.GetAsync()) ?? throw new ApiClientException();
    }

    public async Task<AdditionalApp> GetAdditionalApp(string additionalAppId)
    {
        return await _apiClient.Execute(f => f.Additionalapps[additionalAppId].GetAsync()) ?? throw new ApiClientException();
    }

    public async Task<AdditionalApp> UpdateAdditionalApp(string additionalAppId, UpdateAdditionalApp data)
    {
        // Fills the caller's object in place: every top-level field left null becomes a wrapper
        // with HasValue false. Example: a caller that sets only NewName still sends NewFilePath,
        // NewArgsTemplate and the rest, each with HasValue false.
        data.NewName ??= new StringUpdateValue { HasValue = false };
        data.NewFilePath ??= new StringUpdateValue { HasValue = false };
        data.AddAlternativeFilePath ??= new StringUpdateValue { HasValue = false };
        data.NewAlternativeFilePaths ??= new StringListUpdateValue { HasValue = false };
        data.NewArgsTemplate ??= new StringUpdateValue { HasValue = false };
        
        // Each nested input is created when null, and its CustomName and Enabled are filled too,
        // including inside an input the caller supplied partly.
        data.NewHost ??= new UpdateAdditionalAppInput();
        data.NewHost.CustomName ??= new StringUpdateValue { HasValue = false };
        data.NewHost.Enabled ??= new BooleanNullableUpdateValue { HasValue = false };
        
        data.NewPort ??= new UpdateAdditionalAppInput();
        data.NewPort.CustomName ??= new StringUpdateValue { HasValue = false };
        data.NewPort.Enabled ??= new BooleanNullableUpdateValue { HasValue = false };
        
        data.NewDomain ??= new UpdateAdditionalAppInput();
        data.NewDomain.CustomName ??= new StringUpdateValue { HasValue = false };
        data.NewDomain.Enabled ??= new BooleanNullableUpdateValue { HasValue = false };
        
        data.NewUsername ??= new UpdateAdditionalAppInput();
        data.NewUsername.CustomName ??= new StringUpdateValue { HasValue = false };
        data.NewUsername.Enabled ??= new BooleanNullableUpdateValue { HasValue = false };
        
        data.NewPassword ??= new UpdateAdditionalAppInput();
        data.NewPassword.CustomName ??= new StringUpdateValue { HasValue = false };
        data.NewPassword.Enabled ??= new BooleanNullableUpdateValue { HasValue = false };
        return await _apiClient.Execute(f => f.Additionalapps[additionalAppId].PostAsync(data)) ?? throw new ApiClientException();
    }

    public async Task<AdditionalApp> CreateNewAdditionalApp(CreateAdditionalApp data)
    {
        // The create response wraps the new app in Value; a null response or a null Value both
        // throw.
        return (await _apiClient.Execute(f => f.Additionalapps.PostAsync(data)))?.Value ?? throw new ApiClientException();
    }

    public async Task DeleteAdditionalApp(string additionalAppId)
    {
        // Delete returns no body, so there is no null check here.
        await _apiClient.Execute(f => f.Additionalapps[additionalAppId].DeleteAsync());
    }
}
