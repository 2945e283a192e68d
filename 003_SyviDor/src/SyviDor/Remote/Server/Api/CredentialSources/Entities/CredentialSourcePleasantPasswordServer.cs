/*
 * Holds the server URL and one token record per employee. Each record keeps that employee's
 * encrypted access and refresh tokens and the access token's expiry.
 */
namespace SyviDor.Remote.Server.Api.CredentialSources.Entities;

public class CredentialSourcePleasantPasswordServer : CredentialSource
{
    #region Properties

    public string? Url { get; set; }

    public List<PleasantPasswordServerEmployeeAuth> EmployeeAuths { get; set; } = new();

    #endregion
}

public class PleasantPasswordServerEmployeeAuth
{
    public string EmployeeId { get; set; } = string.Empty;

    public string? EncryptedAccessToken { get; set; }

    public DateTimeOffset? ExpiresAt { get; set; }

    public string? EncryptedRefreshToken { get; set; }
}
