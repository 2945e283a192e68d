namespace SyviDor.Remote.Client.Commands;

/// <summary>
/// Wraps one execution of a command; calls next to continue with the rest of the pipeline.
/// </summary>
public interface ICommandMiddleware
{
    Task InvokeAsync(object? parameter, Func<Task> next);
}
