/*
 * An ObservableCollection that also reports single items entering and leaving, and property
 * changes raised by the items it holds. Every path that adds or removes items goes through
 * OnItemAdded or OnItemRemoved, which subscribe to or unsubscribe from the item's PropertyChanged,
 * so only current items forward changes. The bulk methods write straight to Items, skipping
 * per-item collection events, then raise one Reset plus Count and indexer notifications. OnChanged
 * attaches one handler to any chosen mix of the item events.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace SyviDor.Remote.Client.Common;

public class SyviDorObservableCollection<T> : ObservableCollection<T>
{
	public SyviDorObservableCollection()
	{
	}

	/// <summary>
	/// Items copied in by the base constructor do not pass through InsertItem, so they are
	/// subscribed here afterwards.
	/// </summary>
	public SyviDorObservableCollection(List<T> list) : base(list) => OnItemsAdded(Items);

	public SyviDorObservableCollection(IEnumerable<T> collection) : base(collection) => OnItemsAdded(Items);



	public event EventHandler<ItemPropertyChangedEventArgs<T>> ItemPropertyChanged;

	public event EventHandler<ItemEventArgs<T>> ItemAdded;

	public event EventHandler<ItemEventArgs<T>> ItemRemoved;


	public T RemoveAndGetNextSelectedItem(T item)
	{
		var index = IndexOf(item);

		if (index == -1)
			return default;

		Remove(item);

		// Keeps the removed position if another item moved into it, else takes the new last item,
		// else null when empty. With 3 items, removing index 2 leaves Count 2, so the item at
		// index 1 is returned.
		int? nextItemIndex = index >= Items.Count ? Items.Count > 0 ? Items.Count - 1 : null : index;

		return nextItemIndex is { } i ? Items[i] : default;
	}

	public void Replace(T current, T replacement)
	{
		// Only the first occurrence is replaced; if current is absent, replacement is not added.
		var index = IndexOf(current);

		if (index != -1)
		{
			Remove(current);
			Insert(index, replacement);
		}
	}


	public void ReplaceAllWith(IEnumerable<T> items)
	{
		var removedItems = new List<T>(Items);
		Items.Clear();
		// Old items are unsubscribed before the new ones are added, so an item present in both
		// lists ends up subscribed once.
		OnItemsRemoved(removedItems);

		var addedItems = items.ToList();
		addedItems.ForEach(f => Items.Add(f));
		// After the clear, Items holds exactly the new items, so passing it subscribes each of
		// them once.
		OnItemsAdded(Items);

		// No notification is raised when the collection was empty and stays empty.
		if (removedItems.Count > 0 || addedItems.Count > 0)
		{
			OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
			OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
			OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
		}
	}

	/// <param name="item">⚠️ If this is <see langword="null" />, then clearing the collection is all it will do</param>
	public void ClearAndAddIfNotNull(T item)
	{
		var removedItems = new List<T>(Items);
		Items.Clear();
		OnItemsRemoved(removedItems);

		var addedItems = new List<T>();
		// Default values are not added; for value types this also drops the type's default value.
		if (!EqualityComparer<T>.Default.Equals(item, default))
			addedItems.Add(item);

		addedItems.ForEach(f => Items.Add(f));
		OnItemsAdded(Items);

		if (removedItems.Count > 0 || addedItems.Count > 0)
		{
			OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
			OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
			OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
		}
	}

	public void AddRange(IEnumerable<T> items)
	{
		var addedItems = items.ToList();
		addedItems.ForEach(f => Items.Add(f));
		// Only the new items are passed, so existing items are not subscribed twice.
		OnItemsAdded(addedItems);

		if (addedItems.Count > 0)
		{
			OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
			OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
			OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
		}
	}

	public void RemoveRange(IEnumerable<T> items)
	{
		var removedItems = items.ToList();
		// Each entry removes at most its first occurrence; entries not present still raise
		// ItemRemoved and count toward the Reset below.
		removedItems.ForEach(f => Items.Remove(f));
		OnItemsRemoved(removedItems);

		if (removedItems.Count > 0)
		{
			OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
			OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
			OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
		}
	}


	protected override void ClearItems()
	{
		// The old items are copied before base.ClearItems empties the list, so they can still be
		// unsubscribed afterwards.
		var removedItems = new List<T>(Items);
		base.ClearItems();
		OnItemsRemoved(removedItems);
	}

	protected override void RemoveItem(int index)
	{
		T removedItem = Items[index];
		base.RemoveItem(index);

		OnItemRemoved(removedItem);
	}

	protected override void InsertItem(int index, T item)
	{
		base.InsertItem(index, item);

		OnItemAdded(item);
	}

	protected override void SetItem(int index, T item)
	{
		// The replaced item is read before it is overwritten, so its subscription can be dropped.
		T oldItem = Items[index];
		base.SetItem(index, item);

		OnItemRemoved(oldItem);
		OnItemAdded(item);
	}


	private void OnItemsAdded(IList<T> items)
	{
		foreach (T? item in items)
			OnItemAdded(item);
	}

	private void OnItemAdded(T item)
	{
		if (item is INotifyPropertyChanged notifyingItem)
			notifyingItem.PropertyChanged += ItemOnPropertyChanged;

		ItemAdded?.Invoke(this, new ItemEventArgs<T>(item));
	}

	private void OnItemsRemoved(IList<T> items)
	{
		foreach (T? item in items)
			OnItemRemoved(item);
	}

	private void OnItemRemoved(T item)
	{
		if (item is INotifyPropertyChanged notifyingItem)
			notifyingItem.PropertyChanged -= ItemOnPropertyChanged;

		ItemRemoved?.Invoke(this, new ItemEventArgs<T>(item));
	}

	private void ItemOnPropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		if (sender == null)
			return;

		// The sender is an item subscribed in OnItemAdded, so it is cast to T.
		ItemPropertyChanged?.Invoke(this, new ItemPropertyChangedEventArgs<T>((T)sender, e.PropertyName));
	}

	public void OnChanged(CollectionChanges type, Action handler)
	{
		// Flags can be combined, and each chosen event gets its own lambda. The lambdas are not
		// stored, so the handler stays attached for the collection's lifetime.
		if (type.HasFlag(CollectionChanges.ItemAdded))
			ItemAdded += (s, e) => handler.Invoke();

		if (type.HasFlag(CollectionChanges.ItemRemoved))
			ItemRemoved += (s, e) => handler.Invoke();

		if (type.HasFlag(CollectionChanges.ItemPropertyChanged))
			ItemPropertyChanged += (s, e) => handler.Invoke();
	}
}

public class ItemPropertyChangedEventArgs<T> : EventArgs
{
	public ItemPropertyChangedEventArgs(T item, string propertyName)
	{
		Item = item;
		PropertyName = propertyName;
	}

	public T Item { get; }

	public string? PropertyName { get; }
}

public class ItemEventArgs<T> : EventArgs
{
	public ItemEventArgs(T item)
	{
		Item = item;
	}

	public T Item { get; }
}
