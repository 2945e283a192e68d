/*
 * Base of every view model with a lifecycle. ActivateAsync initializes once (OnInitializeAsync, then
 * the actions queued through ExecuteOnInitialized) and activates the children of its groups.
 * DeactivateAsync deactivates the hierarchy and, when closing, asks CanCloseHierarchyAsync first,
 * runs OnCloseAsync and raises Closed with the result given to TryCloseMe. The view arrives through
 * AttachViewAsync, after which the actions queued through ExecuteOnViewAttached run.
 */
using System.Windows;

namespace SyviDor.Remote.Client.Common;

public record ScreenClosedEventArgs(bool? DialogResult);

public abstract class Screen : ViewModelBase
{
    private readonly List<Func<Task>> _onInitialized = [];
    private readonly List<Func<Task>> _onViewAttached = [];
    private Task? _initialization;
    private bool? _dialogResult;

    protected Screen() => Groups = new ScreenGroupsCollection(this);

    public ScreenGroupsCollection Groups { get; }

    public event EventHandler<ScreenClosedEventArgs>? Closed;

    public string? DisplayName { get => GetValue<string?>(); set => SetValue(value); }
    public IScreenGroup? ParentGroup { get => GetValue<IScreenGroup?>(); set => SetValue(value); }
    public bool IsInitialized { get => GetValue<bool>(); private set => SetValue(value); }
    public bool IsActive { get => GetValue<bool>(); private set => SetValue(value); }
    public bool IsClosed { get => GetValue<bool>(); private set => SetValue(value); }
    public FrameworkElement? View { get => GetValue<FrameworkElement?>(); private set => SetValue(value); }

    public T? GetParent<T>() where T : class
    {
        for (var parent = ParentGroup?.Collection.Parent; parent is not null; parent = parent.ParentGroup?.Collection.Parent)
            if (parent is T found)
                return found;
        return null;
    }

    public IEnumerable<Screen> AllChildren() =>
        Groups.SelectMany(g => g.GetAllItems()).SelectMany(c => c.AllChildren().Prepend(c));

    public async Task ActivateAsync()
    {
        await (_initialization ??= InitializeAsync());
        if (IsActive || IsClosed)
            return;
        IsActive = true;
        foreach (var group in Groups.ToList())
        {
            if (group.Activation == GroupActivation.AllActiveWithParent)
                foreach (var item in group.GetAllItems().ToList())
                    await item.ActivateAsync();
            else if (group.GetActiveItem() is { } active)
                await active.ActivateAsync();
        }
    }

    private async Task InitializeAsync()
    {
        await OnInitializeAsync();
        IsInitialized = true;
        foreach (var action in _onInitialized.ToList())
            await action();
        _onInitialized.Clear();
    }

    /// <summary>
    /// Makes this screen the active item of its group, after doing the same for its parents.
    /// </summary>
    public async Task ActivateMe()
    {
        if (ParentGroup is not { } group)
            return;
        await group.Collection.Parent.ActivateMe();
        if (group.Activation == GroupActivation.SingleActive)
            await group.ActivateItem(this);
        else if (group.Collection.Parent.IsActive)
            await ActivateAsync();
    }

    public async Task<bool> DeactivateAsync(bool close = false, bool shouldConfirmClose = true)
    {
        if (close && shouldConfirmClose && !await CanCloseHierarchyAsync())
            return false;
        foreach (var child in Groups.SelectMany(g => g.GetAllItems()).ToList())
            if (close || child.IsActive)
                await child.DeactivateAsync(close, false);
        IsActive = false;
        if (close && !IsClosed)
        {
            IsClosed = true;
            await OnCloseAsync();
            Closed?.Invoke(this, new ScreenClosedEventArgs(_dialogResult));
        }
        return true;
    }

    /// <summary>
    /// Closes this screen (asking it and its children first) and removes it from its group.
    /// The dialog result reaches the Closed event, so a dialog shown for it returns that value.
    /// </summary>
    public async Task<bool> TryCloseMe(bool? dialogResult = null)
    {
        _dialogResult = dialogResult;
        if (!await DeactivateAsync(close: true))
            return false;
        if (ParentGroup is { } group)
            await group.AfterItemClosed(this);
        return true;
    }

    public async Task<bool> CanCloseHierarchyAsync()
    {
        foreach (var child in Groups.SelectMany(g => g.GetAllItems()).ToList())
            if (!await child.CanCloseHierarchyAsync())
                return false;
        return await CanCloseAsync();
    }

    public async Task AttachViewAsync(FrameworkElement view)
    {
        View = view;
        await OnViewAttached();
        foreach (var action in _onViewAttached.ToList())
            await action();
        _onViewAttached.Clear();
    }

    public Task ExecuteOnInitialized(Action action) => ExecuteOnInitialized(() => { action(); return Task.CompletedTask; });

    /// <summary>
    /// Runs at once when initialized; otherwise queues the action and returns without waiting.
    /// </summary>
    public Task ExecuteOnInitialized(Func<Task> action)
    {
        if (IsInitialized)
            return action();
        _onInitialized.Add(action);
        return Task.CompletedTask;
    }

    public Task ExecuteOnViewAttached(Action action) => ExecuteOnViewAttached(() => { action(); return Task.CompletedTask; });

    public Task ExecuteOnViewAttached(Func<Task> action)
    {
        if (View is not null)
            return action();
        _onViewAttached.Add(action);
        return Task.CompletedTask;
    }

    public virtual void ConfigureWindow(Window window) { }

    public virtual Task OnLoaded() => Task.CompletedTask;
    public virtual Task OnUnloading() => Task.CompletedTask;
    protected virtual Task OnInitializeAsync() => Task.CompletedTask;
    protected virtual Task OnViewAttached() => Task.CompletedTask;
    protected virtual Task OnCloseAsync() => Task.CompletedTask;
    protected virtual Task<bool> CanCloseAsync() => Task.FromResult(true);
}
