using System.Diagnostics.CodeAnalysis;

namespace SyviDor.Remote.Server.Options;

/// <summary>
/// Single sign-on counts as configured only when both Authority and ClientId hold non-whitespace
/// text. After a true result, the compiler treats both as non-null.
/// </summary>
public record AuthOptions
{
    public const string Section = "Auth";

    public string? Authority { get; set; }
    public string? ClientId { get; set; }
    public OidcPolicy? OidcPolicy { get; set; } = null;
    public bool? EnforceSingleSignOn { get; set; }
    public bool? CreateNewUsersAutomatically { get; set; }

    /// <summary>
    /// Returns true if neither Authority nor ClientId are unset/empty.
    /// </summary>
    [MemberNotNullWhen(true, nameof(Authority), nameof(ClientId))]
    public bool SingleSignOnConfigured() =>
        !string.IsNullOrWhiteSpace(Authority) && !string.IsNullOrWhiteSpace(ClientId);
}

public record OidcPolicy
{
    public string? Scopes { get; set; }
    public bool? ValidateEndpoints { get; set; }
}
