/*
 * An exception that carries a message and can wrap the exception that caused it.
 */
namespace SyviDor.Remote.Client;

public class ErrorMessageException : Exception
{
    public ErrorMessageException(string message, Exception? innerException = null)
        : base(message, innerException)
    {
    }
}
