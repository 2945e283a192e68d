using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Exception thrown when something goes wrong in communication with Keeper Secrets Manager.
/// </summary>
public class KeeperException : Exception
{
    public string? ErrorMessage { get; }

    public KeeperException(string? errorMessage) : base(GetExceptionMessage(errorMessage)) => ErrorMessage = errorMessage;


    /// <summary>
    /// With no parsed message, a generic localized text is used instead of the formatted one.
    /// </summary>
    private static string GetExceptionMessage(string? errorMessage)
    {
        return errorMessage != null ? Texts.KeeperException_GetExceptionMessage_FormattedError.Format(errorMessage) : Texts.KeeperException_GetExceptionMessage_DefaultError;
    }
}
