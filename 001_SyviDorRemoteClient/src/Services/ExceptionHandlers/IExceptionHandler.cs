namespace SyviDor.Remote.Client.Services.ExceptionHandlers;

public interface IExceptionHandler
{
    Task Handle(Exception exception);
}
