/*
 * Asynchronous ICommand with a parameter. While it runs it cannot execute again (IsExecuting);
 * QueueExecuteAsync instead waits for the running execution and then runs. Each execution passes
 * through the middlewares in order before it reaches the delegate.
 */
using System.ComponentModel;
using System.Windows.Input;
using SyviDor.Remote.Client.Services.ExceptionHandlers;

namespace SyviDor.Remote.Client.Commands;

public class Command<T> : ICommand, INotifyPropertyChanged
{
    private readonly Func<T?, CancellationToken, Task> _execute;
    private readonly Func<T?, bool> _canExecute;
    private readonly SemaphoreSlim _queue = new(1, 1);
    private bool _isExecuting;

    public Command(Func<T?, CancellationToken, Task> execute, Func<T?, bool> canExecute, ICollection<ICommandMiddleware> middlewares)
    {
        _execute = execute;
        _canExecute = canExecute;
        Middlewares = middlewares;
    }

    public ICollection<ICommandMiddleware> Middlewares { get; }

    /// <summary>
    /// Optional name of the command.
    /// </summary>
    public string? Name { get; init; }

    /// <summary>
    /// Set by CommandFactory; HandleExceptions sends failures there.
    /// </summary>
    internal IExceptionHandler? ExceptionHandler { get; init; }

    public bool IsExecuting
    {
        get => _isExecuting;
        private set
        {
            _isExecuting = value;
            PropertyChanged?.Invoke(this, new(nameof(IsExecuting)));
            PropertyChanged?.Invoke(this, new(nameof(IsNotExecuting)));
            CommandManager.InvalidateRequerySuggested();
        }
    }

    public bool IsNotExecuting => !IsExecuting;

    public event PropertyChangedEventHandler? PropertyChanged;

    public event EventHandler? CanExecuteChanged
    {
        add => CommandManager.RequerySuggested += value;
        remove => CommandManager.RequerySuggested -= value;
    }

    /// <summary>
    /// Whether the command can run now without a parameter.
    /// </summary>
    public bool CanExecute => CanRun(default);

    private bool CanRun(T? parameter) => !IsExecuting && _canExecute(parameter);

    public async void Execute(T? parameter) => await ExecuteAsync(parameter);

    public async Task ExecuteAsync(T? parameter)
    {
        if (!CanRun(parameter) || !await _queue.WaitAsync(0))
            return;
        await RunAsync(parameter);
    }

    public async Task QueueExecuteAsync(T? parameter)
    {
        await _queue.WaitAsync();
        if (!_canExecute(parameter))
        {
            _queue.Release();
            return;
        }
        await RunAsync(parameter);
    }

    private async Task RunAsync(T? parameter)
    {
        IsExecuting = true;
        try
        {
            Func<Task> next = () => _execute(parameter, CancellationToken.None);
            foreach (var middleware in Middlewares.Reverse())
            {
                var inner = next;
                next = () => middleware.InvokeAsync(parameter, inner);
            }
            await next();
        }
        finally
        {
            IsExecuting = false;
            _queue.Release();
        }
    }

    bool ICommand.CanExecute(object? parameter) => CanRun(parameter is T t ? t : default);

    void ICommand.Execute(object? parameter) => Execute(parameter is T t ? t : default);
}
