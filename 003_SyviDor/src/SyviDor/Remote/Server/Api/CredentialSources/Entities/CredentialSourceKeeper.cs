/*
 * Credential source subtype whose only own data is an optional string-keyed configuration
 * dictionary.
 */
namespace SyviDor.Remote.Server.Api.CredentialSources.Entities;

public class CredentialSourceKeeper : CredentialSource
{
    #region Properties
    public Dictionary<string, string>? Config { get; set; }
    #endregion
}
