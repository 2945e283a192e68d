using System.Net;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Shared.Extensions;
namespace SyviDor.Remote.Server.Services;

public class PleasantPasswordServerAuthFailedException() : Exception;

public class PleasantPasswordServerErrorResponseException(
    HttpStatusCode statusCode,
    string? errorMessage)
    : Exception(GetExceptionMessage(statusCode, errorMessage))
{
    public HttpStatusCode StatusCode { get; } = statusCode;
    public string? ErrorMessage { get; } = errorMessage;

    private static string GetExceptionMessage(HttpStatusCode statusCode, string? errorMessage)
    {
        if (errorMessage is not null)
        {
            return Texts.PleasantPasswordServerErrorResponse_WithErrorMessage.Format(errorMessage, statusCode);
        }
        else
        {
            return Texts.PleasantPasswordServerErrorResponse_NoErrorMessage.Format(statusCode);
        }
    }
}
