using System.Data;
using System.Linq.Expressions;
using SyviDor.Remote.Server.Api.Employees.Entities;
using Marten;
using Microsoft.Extensions.Caching.Memory;

namespace SyviDor.Remote.Server.Services;

public class EmployeeRightsCache(IDocumentStore documentStore, IMemoryCache memoryCache) : IEmployeeRightsCache
{
    private const string Key= "EmployeeRightsCache";

    public async Task<bool> HasRight(string employeeId, Expression<Func<EmployeeRights, bool>> rightSelector)
    {
        // Loads every employee into one cache entry. Call Invalidate after employee or rights
        // changes so the next check reloads the list.
        var employees = await memoryCache.GetOrCreateAsync(Key, async _ =>
        {
            await using var session = documentStore.LightweightSession(IsolationLevel.ReadCommitted);
            return await session.Query<Employee>().ToListAsync();
        });
        var employee = employees?.FirstOrDefault(f => f.Id == employeeId);
        if (employee == null)
        {
            // An unknown employee id has no rights.
            return false;
        }

        // Always recompile to create a new expression for each invocation because expressions are stateful.
        return rightSelector.Compile().Invoke(employee.Rights);
    }

    public void Invalidate()
    {
        memoryCache.Remove(Key);
    }
}
