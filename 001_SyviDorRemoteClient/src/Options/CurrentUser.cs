/*
 * Holds the signed-in user's identity, tokens and rights as a record. The serialized AccessToken
 * and RefreshToken hold only encrypted text. The JSON-ignored Decrypted properties convert through
 * OptionsEncrypter on every get and set. Rights starts as null! and must be assigned before use.
 */
using System.Text.Json.Serialization;
using SyviDor.Remote.Shared.Options;
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Options;

/// <summary>
/// Represents the current user's authentication information.
/// </summary>
public record CurrentUser(
    string Id,
    string Email,
    string FirstName,
    string LastName
) {
    /// <summary>
    /// Gets the empty user.
    /// </summary>
    public static CurrentUser Empty => new(string.Empty, string.Empty, string.Empty, string.Empty);

    /// <summary>
    /// Gets or sets the access token used for authentication.
    /// </summary>
    [JsonIgnore]
    public string DecryptedAccessToken {
        // Decrypts on every read, so no plaintext copy is kept. The setter passes the same label
        // string, so values written there read back here.
        get => OptionsEncrypter.Decrypt(AccessToken, nameof(CurrentUser) + "." + nameof(AccessToken));
        // Only the encrypted result is stored, and that is what gets serialized.
        set => AccessToken = OptionsEncrypter.Encrypt(value, nameof(CurrentUser) + "." + nameof(AccessToken));
    }

    /// <summary>
    /// Gets or sets the access token used for authentication.
    /// </summary>
    public string AccessToken { get; set; } = null!;

    /// <summary>
    /// Gets or sets the refresh token used for obtaining a new access token.
    /// </summary>
    [JsonIgnore]
    public string DecryptedRefreshToken {
        // Uses its own label, distinct from the access token's, and matching the setter below.
        get => OptionsEncrypter.Decrypt(RefreshToken, nameof(CurrentUser) + "." + nameof(RefreshToken));
        // Stores the encrypted form in RefreshToken.
        set => RefreshToken = OptionsEncrypter.Encrypt(value, nameof(CurrentUser) + "." + nameof(RefreshToken));
    }

    /// <summary>
    /// Gets or sets the refresh token used for obtaining a new access token.
    /// </summary>
    public string RefreshToken { get; set; } = null!;

    /// <summary>
    /// Gets or sets the rights of the user.
    /// </summary>
    public EmployeeRights Rights { get; set; } = null!;
}
