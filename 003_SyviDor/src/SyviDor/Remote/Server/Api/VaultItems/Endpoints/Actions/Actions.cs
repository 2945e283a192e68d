namespace SyviDor.Remote.Server.Api.VaultItems.Endpoints.Actions;

public record DuplicateVaultItem(string? NewName = null);

/// <summary>
/// A dry run resolves nothing; TOTPOnly leaves only the one-time code resolved.
/// </summary>
public record GetVaultItemCredentials(bool DryRun = false, bool TOTPOnly = false)
{
    public bool ResolveFile() => this?.DryRun is false && this.TOTPOnly is false;

    public bool ResolveDomain() => this?.DryRun is false && this.TOTPOnly is false;

    public bool ResolveUsername() => this?.DryRun is false && this.TOTPOnly is false;

    public bool ResolvePassword() => this?.DryRun is false && this.TOTPOnly is false;

    /// <summary>
    /// Unlike the others, TOTPOnly is not checked, so the code still resolves.
    /// </summary>
    public bool ResolveTOTP() => this?.DryRun is false;

    public bool ResolveArgs() => this?.DryRun is false && this.TOTPOnly is false;
}
