/*
 * Create, read, update and delete calls for employee groups, addressed by group id. Get, update
 * and create may return null. GetEmployeeGroups returns the whole list, and DeleteEmployeeGroup
 * returns nothing.
 */
using SyviDor.Remote.Client.Internal.Generated.Api.Employeegroups;
using SyviDor.Remote.Client.Internal.Generated.Api.Employeegroups.Item;
using SyviDor.Remote.Client.Internal.Generated.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyviDor.Remote.Client.Services.ApiClients;

public interface IEmployeeGroupApiService
{
    Task<List<EmployeeGroup>> GetEmployeeGroups();
    Task<EmployeeGroup?> GetEmployeeGroup(string groupId);
    Task<EmployeeGroup?> UpdateEmployeeGroup(string groupId, UpdateEmployeeGroup data);
    Task<EmployeeGroup?> CreateNewEmployeeGroup(CreateEmployeeGroup data);

    Task DeleteEmployeeGroup(string groupId);
}
