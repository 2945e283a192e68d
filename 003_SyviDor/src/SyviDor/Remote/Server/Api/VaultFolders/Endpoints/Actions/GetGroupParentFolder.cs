/*
 * Returns a vault folder with every folder in the same vault as candidate group parents. Wolverine
 * runs Validate before Get, and both receive the same folder that [Document] loaded.
 */
using Marten;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.Messages;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultFolders.Requests;
using SyviDor.Remote.Server.Database;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.VaultFolders.Endpoints.Actions;

/// <summary>
/// The list comes back unfiltered, so it also holds the requested folder itself, which shares its
/// own VaultId.
/// </summary>
public record VaultFolderWithGroupableParents(
    VaultFolder VaultFolder,
    List<VaultFolder> GroupableParentVaultFolders
);

public partial class GetGroupParentFolderEndpoint(IDocumentSession session)
{
    private readonly IDocumentSession _session = session;

    [WolverineGet(ApiRoutes.VaultFolders.GetGroupParentFolder)]
    public async Task<VaultFolderWithGroupableParents> Get(
        [Document] VaultFolder vaultFolder
    )
    {
        // Filters on VaultId alone, so sibling, nested and root folders of that vault all appear.
        return new VaultFolderWithGroupableParents(vaultFolder,
        [
            .. await _session.Query<VaultFolder>()
                .Where(x => x.VaultId == vaultFolder?.VaultId)
                .ToListAsync()
        ]);
    }

    public static async Task<ProblemDetails> Validate(
        [Document] VaultFolder vaultFolder,
        [FromServices] AccessControlService accessControlService
    )
    {
        // A denied read throws here, so Get never runs for a folder the caller cannot read.
        await accessControlService
            .VaultFolders()
            .ThrowIfActionNotAllowedAsync(vaultFolder, EntityActionType.Read);

        return WolverineContinue.NoProblems;
    }
}
