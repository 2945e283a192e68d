/*
 * Holds one employee's favorites: at most one vault id, plus folder and item id lists that the
 * favorite endpoints edit.
 */
using SyviDor.Remote.Server.Database;

namespace SyviDor.Remote.Server.Api.EmployeeFavorites.Entities;

public class EmployeeFavorite : BaseEntity
{
    public string? VaultId { get; set; }
    public string EmployeeId { get; set; } = string.Empty;
    public List<string> VaultFolderIds { get; set; } = new List<string>();
    public List<string> VaultItemIds { get; set; } = new List<string>();
}
