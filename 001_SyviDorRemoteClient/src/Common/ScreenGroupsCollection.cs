/*
 * Keeps a parent screen's screen groups by unique name and enumerates them. AddItem and
 * AddItemWithoutActivation route plain child screens into a default "Screens" group. That group is
 * created on first use and activates its children together with the parent.
 */
using SyviDor.Remote.Client.Common;
using System.Collections;

namespace SyviDor.Remote.Client.Common;

public class ScreenGroupsCollection : IEnumerable<IScreenGroup> {
    private readonly Dictionary<string, IScreenGroup> _groups;
    private ScreenGroup<Screen>? _childScreens;

    public ScreenGroupsCollection(Screen parent) {
        _groups = [];
        Parent = parent;
    }

    public Screen Parent { get; }

    public ScreenGroup<T> Add<T>(string name, GroupActivation activation) where T : Screen {
        if (_groups.ContainsKey(name)) {
            throw new ArgumentException("Group already exists.", nameof(name));
        }

        var group = new ScreenGroup<T>(this, activation);
        _groups.Add(name, group);
        return group;
    }

    public async Task AddItem(Screen screen) {
        // Because Add throws on a name that is taken, this throws if a group named "Screens" was
        // registered earlier through Add.
        _childScreens ??= Add<Screen>("Screens", GroupActivation.AllActiveWithParent);
        await _childScreens.AddItem(screen);
    }

    public void AddItemWithoutActivation(Screen screen) {
        _childScreens ??= Add<Screen>("Screens", GroupActivation.AllActiveWithParent);
        _childScreens.AddItemWithoutActivation(screen);
    }

    public IEnumerator<IScreenGroup> GetEnumerator() => _groups.Values.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
