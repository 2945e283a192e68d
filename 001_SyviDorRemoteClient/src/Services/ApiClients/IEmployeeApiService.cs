/*
 * Employee administration through the server API: list, fetch, create, update and delete employees
 * by id. ChangeMyPassword acts on the signed-in employee and takes no id, while ChangePassword
 * targets the employee whose id is passed.
 */
using SyviDor.Remote.Client.Internal.Generated.Api.Employees;
using SyviDor.Remote.Client.Internal.Generated.Api.Employees.Item;
using SyviDor.Remote.Client.Internal.Generated.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyviDor.Remote.Client.Services.ApiClients;

public interface IEmployeeApiService
{
    Task<List<Employee>> GetEmployees();
    
    Task<Employee?> GetEmployee(string employeeId);
    
    Task<Employee?> UpdateEmployee(string employeeId, UpdateEmployee data);
    
    Task<Employee?> CreateNewEmployee(CreateEmployee data);

    Task DeleteEmployee(string employeeId);

    Task ChangeMyPassword(ChangeMyPassword data);

    Task ChangePassword(string employeeId, ChangePassword data);
}
