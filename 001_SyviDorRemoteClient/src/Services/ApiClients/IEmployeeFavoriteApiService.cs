/*
 * Favorites of the current employee. One call fetches them all and may return null, and two calls
 * add or delete a single favorite.
 */
using SyviDor.Remote.Client.Internal.Generated.Models;
using System.Threading.Tasks;

namespace SyviDor.Remote.Client.Services.ApiClients;

public interface IEmployeeFavoriteApiService
{
    Task<EmployeeFavorite?> GetEmployeeFavorites();
    
    Task AddFavorite(AddFavorite data);
    
    Task DeleteFavorite(DeleteFavorite data);
}
