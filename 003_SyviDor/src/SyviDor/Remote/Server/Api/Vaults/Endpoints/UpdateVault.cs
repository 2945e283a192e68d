namespace SyviDor.Remote.Server.Api.Vaults.Endpoints;

/// <summary>
/// Name, description and access list each sit in their own UpdateValue wrapper.
/// </summary>
public record UpdateVault
(
  UpdateValue<string> NewName,
  UpdateValue<string> NewDescription,
  UpdateValue<List<AccessControlEntry>> NewAccessControlEntries);
