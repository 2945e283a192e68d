using Microsoft.AspNetCore.Mvc;

namespace SyviDor.Remote.Server.Api.CredentialSources;

/// <summary>
/// Exception thrown when the Keeper credential source requires initialization.
/// </summary>
/// <param name="credentialSourceId">The unique ID of the credential source.</param>
public class KeeperInitializationRequiredException(string credentialSourceId) : Exception, IProblemDetailsException
{
    /// <summary>
    /// The unique id of the credential source to initialize.
    /// </summary>
    public string CredentialSourceId { get; } = credentialSourceId;

    /// <summary>
    /// Gets the problem details for the exception.
    /// </summary>
    public ProblemDetails GetProblemDetails() =>
        new()
        {
            Title = "KeeperInitializationRequired",
            Detail = Resources.Localization.Texts.KeeperInitializationRequiredException_Detail,
            Status = StatusCodes.Status400BadRequest,
            Extensions = { { nameof(CredentialSourceId), CredentialSourceId } },
        };
}
