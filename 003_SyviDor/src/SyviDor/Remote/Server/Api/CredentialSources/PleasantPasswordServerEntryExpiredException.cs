using Microsoft.AspNetCore.Mvc;

using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Server.Api.CredentialSources;

/// <summary>
/// Exception thrown when a credential is expired and can no longer be used.
/// </summary>
/// <param name="entryName">The name of the expired entry.</param>
public class PleasantPasswordServerEntryExpiredException(string entryName) : Exception, IProblemDetailsException
{
    /// <summary>
    /// The name of the expired entry.
    /// </summary>
    public string EntryName { get; } = entryName;

    /// <summary>
    /// Gets the problem details for the exception.
    /// </summary>
    public ProblemDetails GetProblemDetails() =>
        new()
        {
            Title = "PleasantPasswordServerEntryExpired",
            Detail = Resources.Localization.Texts.PleasantPasswordServerEntryExpired_Message.Format(EntryName),
            Status = StatusCodes.Status400BadRequest,
        };
}
