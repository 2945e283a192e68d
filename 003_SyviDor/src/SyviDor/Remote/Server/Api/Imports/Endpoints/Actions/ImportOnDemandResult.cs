namespace SyviDor.Remote.Server.Api.Imports.Endpoints.Actions;

public record ImportOnDemandResult(int ImportedVaultItemCount);
