using Microsoft.AspNetCore.Mvc;

namespace SyviDor.Remote.Server.Api.CredentialSources;

/// <summary>
/// Exception thrown when a credential cannot be found on the PleasantPasswordServer.
/// </summary>
public class PleasantPasswordServerEntryMissingException : Exception, IProblemDetailsException
{
    /// <summary>
    /// Gets the problem details for the exception.
    /// </summary>
    public ProblemDetails GetProblemDetails() =>
        new()
        {
            Title = "PleasantPasswordServerEntryMissing",
            Detail = Resources.Localization.Texts.PleasantPasswordServerEntryMissing_Message,
            Status = StatusCodes.Status400BadRequest,
        };
}
