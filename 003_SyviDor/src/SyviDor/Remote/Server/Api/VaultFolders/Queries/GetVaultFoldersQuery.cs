using Marten;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.Searching.Endpoints;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Entities;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Api.VaultFolders.Queries;

/// <summary>
/// The folders the current user may read whose name or description contains the filter's text,
/// ignoring case, in the given vault, else in the filter's vault, else in all vaults.
/// </summary>
public record GetVaultFoldersQuery(string? VaultId, Search? Filter, IDocumentSession Session, IAccessControlService AccessControlService, ICurrentUserService CurrentUserService) : IQuery<List<VaultFolder>>
{
    public async Task<List<VaultFolder>> Execute(IQuerySession session)
    {
        var text = Filter?.SearchText ?? string.Empty;
        var vaultId = VaultId ?? Filter?.VaultId;
        var query = session.Query<VaultFolder>().Where(f => f.Name.Contains(text, StringComparison.OrdinalIgnoreCase) || f.Description!.Contains(text, StringComparison.OrdinalIgnoreCase));
        if (vaultId != null)
            query = query.Where(f => f.VaultId == vaultId);
        return await AccessControlService.FilterVaultFolders(await query.ToListAsync(), RequestedPermission.Read);
    }
}
