/*
 * Handles authorized, licensed POST /api/vaults: builds a Vault from the request's name and
 * description, stores it in the Marten session, logs the creation and returns a creation response
 * whose location ends with the vault's Id.
 */
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Services;
using Marten;
using Microsoft.AspNetCore.Authorization;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Vaults.Endpoints;

public static class CreateVaultEndpoint
{
    [Authorize]
    [RequiresLicense]
    [WolverinePost("/api/vaults")]
    public static CreationResponse<Vault> Post(CreateVault request, IDocumentSession session, IActionLogService actionLogService)
    {
        var vault = new Vault { Name = request.Name, Description = request.Description };
        session.Store(vault);
        actionLogService.VaultCreated(vault);
        return new CreationResponse<Vault>("/api/vaults/" + vault.Id, vault);
    }
}
