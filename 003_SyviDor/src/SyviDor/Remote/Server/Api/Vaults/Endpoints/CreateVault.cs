using System.ComponentModel.DataAnnotations;
using IdentityModel.OidcClient;
using Microsoft.AspNetCore.Http.HttpResults;
using SyviDor.Remote.Server.Api.Identity.Secrets.Endpoints;
using SyviDor.Remote.Server.DataModels.Identity;
using SyviDor.Remote.Server.DataModels.Identity.Secrets;
using SyviDor.Remote.Server.Logic;
using SyviDor.Remote.Server.Logic.Identity.Secrets;
using SyviDor.Remote.Server.Utilities.Content;
using SyviDor.Remote.Server.Utilities.Validation;
using Wolverine.Attributes;

namespace SyviDor.Remote.Server.Api.Vaults.Endpoints;

/// <summary>
/// Request body for creating a vault. As a positional record, both values are set at construction
/// and compared by value.
/// </summary>
public record CreateVault(string Name, string Description);
