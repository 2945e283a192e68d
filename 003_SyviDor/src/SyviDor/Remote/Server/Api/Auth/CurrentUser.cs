using SyviDor.Remote.Server.Api.Employees.Entities;

using System.Security.Claims;

namespace SyviDor.Remote.Server.Api.Auth;

public record CurrentUser
{
  /// <summary>
  /// GetClaims writes this type and Id reads it. Changing it makes principals issued with the old
  /// type yield an empty Id.
  /// </summary>
  private const string IdClaimType = "SyviDor/Remote/Id";

  private readonly ClaimsPrincipal _principal;

  /// <summary>
  /// Returns null for a missing or unauthenticated principal, so no instance exists without a
  /// signed-in identity.
  /// </summary>
  public static CurrentUser? GetCurrentUser(ClaimsPrincipal? principal) =>
    principal?.Identity?.IsAuthenticated == true
      ? new(principal)
      : null;

  private CurrentUser(ClaimsPrincipal principal) => _principal = principal;

  public string Id => _principal.FindFirstValue(IdClaimType) ?? string.Empty;

  public string Email => _principal.FindFirstValue(ClaimTypes.Email) ?? string.Empty;

  public string FirstName => _principal.FindFirstValue(ClaimTypes.GivenName) ?? string.Empty;

  public string LastName => _principal.FindFirstValue(ClaimTypes.Surname) ?? string.Empty;

  public static IEnumerable<Claim> GetClaims(Employee employee)
  {
    yield return new Claim(IdClaimType, employee.Id);
    yield return new Claim(ClaimTypes.Email, employee.Email);
    yield return new Claim(ClaimTypes.GivenName, employee.FirstName);
    yield return new Claim(ClaimTypes.Surname, employee.LastName);
  }

  public override string ToString() => $"{FirstName} {LastName} ({Email})";
}
