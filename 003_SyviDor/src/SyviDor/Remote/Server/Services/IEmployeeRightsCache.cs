using SyviDor.Remote.Server.Api.Employees.Entities;

using System.Linq.Expressions;

namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Rights are checked through a selector over EmployeeRights; Invalidate clears cached results.
/// </summary>
public interface IEmployeeRightsCache
{
	Task<bool> HasRight(string employeeId, Expression<Func<EmployeeRights, bool>> rightSelector);
	void Invalidate();
}
