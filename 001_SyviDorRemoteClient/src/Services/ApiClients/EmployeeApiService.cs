/*
 * Wraps the server's employee endpoints: listing, reading, creating, updating and deleting
 * employees, and changing passwords. Every call goes through the shared API client's Execute.
 * Where a reply is expected, a null reply becomes an ApiClientException.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SyviDor.Remote.Client.Internal.Generated.Api;
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Services.ApiClients;

public class EmployeeApiService(IApiClient apiClient) : IEmployeeApiService
{
    public async Task<List<Employee>> GetEmployees() =>
        await apiClient.Execute(static f => f.Employees.GetAsync()) ??
        throw new ApiClientException();

    public async Task<Employee> GetEmployee(string employeeId) =>
        await apiClient.Execute(f => f.Employees[employeeId].GetAsync()) ??
        throw new ApiClientException();

    /// <summary>
    /// Before posting, every top-level field and every right the caller left null is filled with
    /// HasValue false. This way the request always carries each field explicitly. The passed object
    /// is modified in place.
    /// </summary>
    public async Task<Employee> UpdateEmployee(string employeeId, UpdateEmployee data)
    {
        data.NewFirstName ??= new StringUpdateValue { HasValue = false };
        data.NewLastName ??= new StringUpdateValue { HasValue = false };
        data.NewEmail ??= new StringUpdateValue { HasValue = false };

        // Rights must exist before its members can be filled. A null Rights therefore becomes an
        // empty object whose entries are all set to HasValue false below.
        data.Rights ??= new UpdateEmployeeRights();

        data.Rights.NewEmployeeManagement ??= new BooleanNullableUpdateValue { HasValue = false };
        data.Rights.NewImports ??= new BooleanNullableUpdateValue { HasValue = false };
        data.Rights.NewCredentialSources ??= new BooleanNullableUpdateValue { HasValue = false };
        data.Rights.NewServerAdministration ??= new BooleanNullableUpdateValue { HasValue = false };
        data.Rights.NewAccessPasswords ??= new BooleanNullableUpdateValue { HasValue = false };
        data.Rights.NewActionLogs ??= new BooleanNullableUpdateValue { HasValue = false };
        data.Rights.NewEmployeeGroupManagement ??= new BooleanNullableUpdateValue { HasValue = false };
        data.Rights.NewAdditionalAppManagement ??= new BooleanNullableUpdateValue { HasValue = false };
        data.Rights.NewExports ??= new BooleanNullableUpdateValue { HasValue = false };

        data.NewAlwaysAllowPasswordLogin ??= new BooleanNullableUpdateValue { HasValue = false };

        return (await apiClient.Execute(f => f.Employees[employeeId].PostAsync(data))) ??
               throw new ApiClientException();
    }

    /// <summary>
    /// The create reply wraps the employee in Value. A null reply or Value throws.
    /// </summary>
    public async Task<Employee> CreateNewEmployee(CreateEmployee data) =>
        (await apiClient.Execute(f => f.Employees.PostAsync(data)))?.Value ?? throw new ApiClientException();

    public async Task DeleteEmployee(string employeeId) =>
        await apiClient.Execute(f => f.Employees[employeeId].DeleteAsync());


    /// <summary>
    /// Uses the Me route, so no employee id is needed. ChangePassword below targets a given
    /// employee by id.
    /// </summary>
    public async Task ChangeMyPassword(ChangeMyPassword data) =>
        await apiClient.Execute(f => f.Employees.Me.Actions.ChangePassword.PostAsync(data));

    public async Task ChangePassword(string employeeId, ChangePassword data) =>
        await apiClient.Execute(f => f.Employees[employeeId].Actions.ChangePassword.PostAsync(data));
}
