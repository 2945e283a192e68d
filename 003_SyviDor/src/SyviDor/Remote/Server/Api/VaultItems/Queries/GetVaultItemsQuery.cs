using Marten;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.Searching.Endpoints;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Entities;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Api.VaultItems.Queries;

/// <summary>
/// The entries the current user may read whose name or description contains the filter's text,
/// ignoring case, in the given vault, else in the filter's vault, else in all vaults.
/// </summary>
public record GetVaultItemsQuery(string? VaultId, Search? Filter, IDocumentSession Session, IAccessControlService AccessControlService, ICurrentUserService CurrentUserService) : IQuery<List<VaultItem>>
{
    public async Task<List<VaultItem>> Execute(IQuerySession session)
    {
        var text = Filter?.SearchText ?? string.Empty;
        var vaultId = VaultId ?? Filter?.VaultId;
        var query = session.Query<VaultItem>().Where(f => f.Name.Contains(text, StringComparison.OrdinalIgnoreCase) || f.Description!.Contains(text, StringComparison.OrdinalIgnoreCase));
        if (vaultId != null)
            query = query.Where(f => f.VaultId == vaultId);
        return await AccessControlService.FilterVaultItems(await query.ToListAsync(), RequestedPermission.Read);
    }
}
