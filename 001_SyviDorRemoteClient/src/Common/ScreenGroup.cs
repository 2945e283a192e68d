/*
 * Holds an ordered set of child screens for one parent screen and applies the group's activation
 * mode to them. Adding or removing through the private collection raises ItemsChanged and sets or
 * clears each item's ParentGroup, and the load and unload hooks run asynchronously. In
 * SingleActive groups ActivateItem deactivates the previous item before it switches. In
 * AllActiveWithParent groups AddItem activates each item through the parent's
 * ExecuteOnInitialized. Closed items come back through AfterItemClosed, which removes them and
 * hands the active slot to the neighbour that the collection picks.
 */
using SyviDor.Remote.Client.Common;
using System.Collections.ObjectModel;

namespace SyviDor.Remote.Client.Common;

public class ScreenGroup<T> : ViewModelBase, IScreenGroup where T : Screen {
    /// <summary>
    /// Mutable backing list; callers only get the read-only wrapper, so every add and remove goes
    /// through this class and the handlers below.
    /// </summary>
    private readonly SyviDorObservableCollection<T> _items;
    private readonly ReadOnlyObservableCollection<T> _readOnlyItems;

    public ScreenGroup(ScreenGroupsCollection collection, GroupActivation activation) {
        Collection = collection;
        Activation = activation;
        _items = [];
        _readOnlyItems = new(_items);

        _items.ItemAdded += async (s, e) => {
            ItemsChanged?.Invoke(this, EventArgs.Empty);
            // ParentGroup is set before OnLoaded is awaited, so the screen can already reach its
            // group while it loads.
            e.Item.ParentGroup = this;
            await e.Item.OnLoaded();
        };
        _items.ItemRemoved += async (s, e) => {
            ItemsChanged?.Invoke(this, EventArgs.Empty);
            await e.Item.OnUnloading();
            // ParentGroup is cleared only after OnUnloading completes, so the screen still sees
            // its group while it unloads.
            e.Item.ParentGroup = null;
        };
    }

    public ScreenGroupsCollection Collection { get; }
    public GroupActivation Activation { get; }
    public IList<T> Items => _readOnlyItems;

    public T? ActiveItem {
        get => GetValue<T?>();
        private set => SetValue(value);
    }
    
    public event EventHandler? ItemsChanged;

    /// <summary>
    /// Only valid for SingleActive groups. Passing null deactivates the current item and clears the
    /// selection. Activating the item that is already active returns at once. The new item is only
    /// activated when the parent is active; otherwise it just becomes ActiveItem.
    /// </summary>
    public async Task ActivateItem(T screen) {
        if (Activation != GroupActivation.SingleActive) {
            throw new InvalidOperationException("Group is not configured for single active items.");
        }

        if (screen is not null && !Items.Contains(screen)) {
            throw new ArgumentException("Screen is not part of this group.", nameof(screen));
        }

        if (ActiveItem is not null) {
            if (ActiveItem == screen) {
                return;
            }

            // The first argument is close, so the old item is deactivated without being closed or
            // confirmed and stays in Items.
            await ActiveItem.DeactivateAsync(false, false);
        }

        ActiveItem = screen;

        if (Collection.Parent.IsActive && screen is not null) {
            await screen.ActivateAsync();
        }
    }

    /// <summary>
    /// Works in two passes. First every item is asked CanCloseHierarchyAsync, so a single refusal
    /// aborts before anything closes. Then each item is closed with confirmation. If a close fails
    /// partway, items already closed stay removed and false is returned.
    /// </summary>
    public async Task<bool> CloseAllItems() {
        // iterate on a copy because the collection modifies itself when closing
        var items = Items.ToArray();

        // check if all items can close
        foreach (var item in items) {
            if (!await item.CanCloseHierarchyAsync()) {
                return false;
            }
        }

        // actually close all items
        foreach (var item in items) {
            if (!await item.DeactivateAsync(close: true, shouldConfirmClose: true)) {
                return false;
            }

            // Removes the closed item and, if it was active, activates the next one.
            await ((IScreenGroup) this).AfterItemClosed(item);
        }

        return true;
    }

    public async Task<bool> CloseItem(T screen) {
        if (!Items.Contains(screen)) {
            throw new ArgumentException("Screen is not part of this group.", nameof(screen));
        }

        return await screen.TryCloseMe();
    }

    public async Task AddItems(params IEnumerable<T> items) {
        // Snapshot so the source sequence is enumerated only once; items are added one at a time,
        // each awaited.
        var enumerable = items.ToArray();
        foreach (var item in enumerable) {
            await AddItem(item);
        }
    }

    public async Task AddItem(T item) {
        _items.Add(item);
        // Only AllActiveWithParent groups activate items on add; other modes leave activation to
        // ActivateItem.
        if (Activation != GroupActivation.AllActiveWithParent) {
            return;
        }

        await Collection.Parent.ExecuteOnInitialized(item.ActivateAsync);
    }

    public void AddItemWithoutActivation(T item) {
        if (Activation == GroupActivation.AllActiveWithParent && Collection.Parent.IsInitialized) {
            throw new InvalidOperationException("AddItemWithoutActivation is designed for use during construction phase when the parent Screen isn't initialized yet. For post-initialization additions, use await AddItem instead.");
        }

        _items.Add(item);
    }

    public async Task AddItemAndActivate(T item) {
        await AddItem(item);
        await ActivateItem(item);
    }

    /// <summary>
    /// If any existing item refuses to close, nothing is added and false is returned.
    /// </summary>
    public async Task<bool> ReplaceItems(IEnumerable<T> items) {
        if (!await CloseAllItems()) {
            return false;
        }

        await AddItems(items);
        return true;
    }

    Screen? IScreenGroup.GetActiveItem() => ActiveItem;

    IEnumerable<Screen> IScreenGroup.GetAllItems() => _items;

    async Task IScreenGroup.AfterItemClosed(Screen screen) {
        // Read before removal because RemoveAndGetNextSelectedItem takes the item out of the list.
        bool wasActive = ActiveItem == screen;
        var nextItem = _items.RemoveAndGetNextSelectedItem((T)screen);

        if (wasActive) {
            // Cleared first so that ActivateItem does not try to deactivate the screen that is
            // already closed. wasActive can only be true in SingleActive groups, because only
            // ActivateItem sets ActiveItem, so the call below passes its mode check.
            ActiveItem = null;
            if (nextItem is not null) {
                await ActivateItem(nextItem);
            }
        }
    }

    Task IScreenGroup.ActivateItem(Screen screen) => ActivateItem((T)screen);
}
