/*
 * Parameterless command built on Command<object>: the delegates ignore the parameter, and a
 * missing canExecute always allows execution.
 */
namespace SyviDor.Remote.Client.Commands;

public class Command : Command<object> {
    public Command(Func<CancellationToken, Task> execute, Func<bool>? canExecute, ICollection<ICommandMiddleware> middlewares) : base((_, token) => execute(token), _ => canExecute?.Invoke() ?? true, middlewares) { }

    public void Execute() => Execute(null);

    public async Task ExecuteAsync() => await ExecuteAsync(null);

    public async Task QueueExecuteAsync() => await QueueExecuteAsync(null);
}
