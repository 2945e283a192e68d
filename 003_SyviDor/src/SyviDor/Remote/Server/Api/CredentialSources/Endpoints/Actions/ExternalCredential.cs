namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints.Actions;

/// <summary>
/// Value-equal record: credentials with identical fields compare equal.
/// </summary>
public record ExternalCredential(
    string Username, 
    string Password, 
    string Totp, 
    string SupremoOtp);
