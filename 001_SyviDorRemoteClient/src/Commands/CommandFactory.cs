/*
 * Creates the client's commands. Each command knows the exception handler, so HandleExceptions can
 * route its failures there.
 */
using SyviDor.Remote.Client.Services.ExceptionHandlers;

namespace SyviDor.Remote.Client.Commands;

public class CommandFactory(IExceptionHandler exceptionHandler)
{
    public Command Create(Func<Task> execute, Func<bool>? canExecute = null) =>
        new(_ => execute(), canExecute, new List<ICommandMiddleware>()) { ExceptionHandler = exceptionHandler };

    public Command Create(Action execute, Func<bool>? canExecute = null) =>
        Create(() => { execute(); return Task.CompletedTask; }, canExecute);

    public Command<T> Create<T>(Func<T, Task> execute, Func<T, bool>? canExecute = null) =>
        new((p, _) => execute(p!), p => canExecute?.Invoke(p!) ?? true, new List<ICommandMiddleware>()) { ExceptionHandler = exceptionHandler };

    public Command<T> Create<T>(Action<T> execute, Func<T, bool>? canExecute = null) =>
        Create<T>(p => { execute(p); return Task.CompletedTask; }, canExecute);
}
