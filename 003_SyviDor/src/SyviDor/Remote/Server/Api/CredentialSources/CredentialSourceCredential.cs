namespace SyviDor.Remote.Server.Api.CredentialSources;

/// <summary>
/// Equality compares all five fields, so differing Notes means unequal.
/// </summary>
public record CredentialSourceCredential(
    string Name,
    string ExternalId,
    string Username,
    string Url,
    string Notes);
