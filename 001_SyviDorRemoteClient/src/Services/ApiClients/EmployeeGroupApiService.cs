/*
 * Reads, creates, updates and deletes staff groups through the shared API client, each request
 * written as a lambda that the client runs. Every method that should return a group turns a null
 * response into ApiClientException. Callers may leave update and create fields unset, and the
 * methods fill them before sending.
 */
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Services.ApiClients;

public class EmployeeGroupApiService : IEmployeeGroupApiService
{
	private readonly IApiClient _apiClient;

	public EmployeeGroupApiService(IApiClient apiClient)
	{
		_apiClient = apiClient;
	}

	public async Task<List<EmployeeGroup>> GetEmployeeGroups()
	{
		return await _apiClient.Execute(f => f.Employeegroups.GetAsync()) ?? throw new ApiClientException();
	}

	public async Task<EmployeeGroup> GetEmployeeGroup(string groupId)
	{
		return await _apiClient.Execute(f => f.Employeegroups[groupId].GetAsync()) ?? throw new ApiClientException();
	}

	public async Task<EmployeeGroup> UpdateEmployeeGroup(string groupId, UpdateEmployeeGroup data)
	{
		// Unset fields become explicit markers with HasValue false rather than null. For example,
		// a rename-only update still sends NewEmployeeIds, marked as having no value.
		if (data.NewName == null) data.NewName = new StringUpdateValue { HasValue = false };
		if (data.NewEmployeeIds == null) data.NewEmployeeIds = new StringListUpdateValue { HasValue = false };

		return await _apiClient.Execute(f => f.Employeegroups[groupId].PostAsync(data)) ?? throw new ApiClientException();
	}

	public async Task<EmployeeGroup> CreateNewEmployeeGroup(CreateEmployeeGroup data)
	{
		// An unset list is sent as empty rather than null.
		if (data.EmployeeIds == null) data.EmployeeIds = [];

		// Creation answers with a wrapper, and the group is read from its Value.
		var response = await _apiClient.Execute(f => f.Employeegroups.PostAsync(data));
		var value = response?.Value;
		if (value == null) throw new ApiClientException();
		return value;
	}

	public async Task DeleteEmployeeGroup(string groupId)
	{
		await _apiClient.Execute(f => f.Employeegroups[groupId].DeleteAsync());
	}
}
