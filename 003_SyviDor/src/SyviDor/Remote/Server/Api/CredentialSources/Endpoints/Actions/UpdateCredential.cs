namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints.Actions;

/// <summary>
/// Partial edit of the credential matching ExternalId; each field goes through UpdateValue.
/// </summary>
public record UpdateCredential(
    string ExternalId,
    UpdateValue<string> NewName,
    UpdateValue<string> NewUsername,
    UpdateValue<string> NewPassword,
    UpdateValue<string> NewNotes,
    UpdateValue<string> NewUrl
);
