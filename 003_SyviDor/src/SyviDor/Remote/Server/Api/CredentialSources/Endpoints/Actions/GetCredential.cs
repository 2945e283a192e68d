namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints.Actions;

/// <summary>
/// Both flags set resolve only SupremoOtp; SupremoOtp alone still resolves the password.
/// </summary>
public record GetCredential(string CredentialSourceExternalId, bool TOTPOnly, bool SupremoOtp)
{
    public bool ResolveUsername() => this is { TOTPOnly: false, SupremoOtp: false };
    public bool ResolvePassword() => this is { TOTPOnly: false };
    public bool ResolveTotp() => this is { SupremoOtp: false };
    public bool ResolveSupremoOtp() => this is { SupremoOtp: true };
}
