using SyviDor.Remote.Client.Services.ExceptionHandlers;

namespace SyviDor.Remote.Client.Commands;

public static class CommandExtensions
{
    /// <summary>
    /// Hands every exception of the command to the exception handler instead of letting it reach
    /// the caller.
    /// </summary>
    public static Command HandleExceptions(this Command command) { AddTo(command); return command; }

    public static Command<T> HandleExceptions<T>(this Command<T> command) { AddTo(command); return command; }

    private static void AddTo<T>(Command<T> command) =>
        command.Middlewares.Add(new ExceptionHandlingMiddleware(command.ExceptionHandler ?? throw new InvalidOperationException("Command has no exception handler.")));

    private sealed class ExceptionHandlingMiddleware(IExceptionHandler handler) : ICommandMiddleware
    {
        public async Task InvokeAsync(object? parameter, Func<Task> next)
        {
            try { await next(); }
            catch (Exception ex) { await handler.Handle(ex); }
        }
    }
}
