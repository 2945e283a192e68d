using Marten;
using SyviDor.Remote.Server.Api.EmployeeFavorites.Entities;

namespace SyviDor.Remote.Server.Entities;

/// <summary>
/// The favourites of one employee, or null while that employee has none stored.
/// </summary>
public record GetEmployeeFavoritesQuery(string EmployeeId) : IQuery<EmployeeFavorite?>
{
    public async Task<EmployeeFavorite?> Execute(IQuerySession session) =>
        await session.Query<EmployeeFavorite>().FirstOrDefaultAsync(f => f.EmployeeId == EmployeeId);
}
