using SyviDor.Remote.Server.Database;

namespace SyviDor.Remote.Server.Api.CredentialSources.Entities;

/// <summary>
/// Base for all vault sources stored as documents. The name is what the user sees and what error
/// messages cite.
/// </summary>
public abstract class CredentialSource : BaseEntity
{
    #region Properties

    /// <summary>
    /// The name of the credential source.
    /// </summary>
    public string Name { get; set; } = string.Empty;

    #endregion
}
