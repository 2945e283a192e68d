/*
 * Wraps the staff-favourites endpoints through the shared API client. Reading the favourites turns
 * a null response into ApiClientException instead of returning null. Adding and deleting only
 * await the call and hand nothing back.
 */
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Services.ApiClients;

public class EmployeeFavoriteApiService : IEmployeeFavoriteApiService
{
	private readonly IApiClient _apiClient;

	public EmployeeFavoriteApiService(IApiClient apiClient)
	{
		_apiClient = apiClient;
	}

	public async Task<EmployeeFavorite> GetEmployeeFavorites()
	{
		return await _apiClient.Execute(f => f.Employeefavorites.GetAsync()) ?? throw new ApiClientException();
	}

	public async Task AddFavorite(AddFavorite data)
	{
		await _apiClient.Execute(f => f.Employeefavorites.PostAsync(data));
	}

	public async Task DeleteFavorite(DeleteFavorite data)
	{
		await _apiClient.Execute(f => f.Employeefavorites.DeleteAsync(data));
	}
}
