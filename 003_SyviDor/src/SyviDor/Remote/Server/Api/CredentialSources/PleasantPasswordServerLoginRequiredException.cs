using Microsoft.AspNetCore.Mvc;

namespace SyviDor.Remote.Server.Api.CredentialSources;

/// <summary>
/// Exception thrown when the PleasantPassword Server credential source requires a login.
/// </summary>
/// <param name="credentialSourceId">The unique ID of the credential source.</param>
public class PleasantPasswordServerLoginRequiredException(string credentialSourceId) : Exception, IProblemDetailsException
{
    /// <summary>
    /// The unique id of the credential source to login to.
    /// </summary>
    public string CredentialSourceId { get; } = credentialSourceId;

    /// <summary>
    /// Gets the problem details for the exception.
    /// </summary>
    public ProblemDetails GetProblemDetails() =>
        new()
        {
            Title = "PleasantPasswordServerLoginRequired",
            Detail = Resources.Localization.Texts.PleasantPasswordServerLoginRequired_Message,
            Status = StatusCodes.Status400BadRequest,
            Extensions = { { nameof(CredentialSourceId), CredentialSourceId } },
        };
}
