using Microsoft.AspNetCore.Mvc;

namespace SyviDor.Remote.Server.Api.AdditionalApps.Endpoints;

/// <summary>
/// Positional record, so two requests with the same Name compare equal.
/// </summary>
public record CreateAdditionalApp(string Name)
{
}
