namespace SyviDor.Remote.Server.Api.Searching.Endpoints;

/// <summary>
/// Request to search for SearchText within the single vault named by VaultId.
/// </summary>
public record Search(string SearchText, string? VaultId);
