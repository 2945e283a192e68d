using System.ComponentModel.DataAnnotations;
using IdentityModel.OidcClient;
using Microsoft.AspNetCore.Http.HttpResults;
using Wolverine.Attributes;

namespace SyviDor.Remote.Server.Api.Vaults.Endpoints;

/// <summary>
/// Request body for creating a vault. As a positional record, both values are set at construction
/// and compared by value.
/// </summary>
public record CreateVault(string Name, string? Description);
