using Marten;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.Searching.Endpoints;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Entities;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Api.Vaults.Queries;

/// <summary>
/// The vaults the current user may read whose name or description contains the filter's text,
/// ignoring case; a filter's VaultId narrows them to that vault.
/// </summary>
public record GetVaultsQuery(Search? Filter, IDocumentSession Session, IAccessControlService AccessControlService, ICurrentUserService CurrentUserService) : IQuery<List<Vault>>
{
    public async Task<List<Vault>> Execute(IQuerySession session)
    {
        var text = Filter?.SearchText ?? string.Empty;
        var vaultId = Filter?.VaultId;
        var query = session.Query<Vault>().Where(f => f.Name.Contains(text, StringComparison.OrdinalIgnoreCase) || f.Description!.Contains(text, StringComparison.OrdinalIgnoreCase));
        if (vaultId != null)
            query = query.Where(f => f.Id == vaultId);
        return await AccessControlService.FilterVaults(await query.ToListAsync(), RequestedPermission.Read);
    }
}
