/*
 * Creates the client's commands. Each command knows the exception handler, so HandleExceptions can
 * route its failures there.
 */
using SyviDor.Remote.Client.Services.ExceptionHandlers;

namespace SyviDor.Remote.Client.Commands;

public class CommandFactory(IExceptionHandler exceptionHandler)
{
    public Command Create(Func<Task> execute, Func<bool>? canExecute = null, string? name = null) =>
        new(_ => execute(), canExecute, new List<ICommandMiddleware>()) { ExceptionHandler = exceptionHandler, Name = name };

    public Command Create(Action execute, Func<bool>? canExecute = null, string? name = null) =>
        Create(() => { execute(); return Task.CompletedTask; }, canExecute, name);

    public Command<T> Create<T>(Func<T, Task> execute, Func<T, bool>? canExecute = null, string? name = null) =>
        new((p, _) => execute(p!), p => canExecute?.Invoke(p!) ?? true, new List<ICommandMiddleware>()) { ExceptionHandler = exceptionHandler, Name = name };

    public Command<T> Create<T>(Action<T> execute, Func<T, bool>? canExecute = null, string? name = null) =>
        Create<T>(p => { execute(p); return Task.CompletedTask; }, canExecute, name);
}
