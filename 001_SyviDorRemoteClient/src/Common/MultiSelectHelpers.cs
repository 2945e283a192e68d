/*
 * Keeps a control's multi-selection and a view-model collection in step in both directions. When
 * the bound SelectedItems collection is replaced or changed inside, the whole list is pushed into
 * the control's EditValue. When EditValue changes, the control's selected items are read through
 * the subclass and the view-model collection's contents are replaced by reflection. The two flags
 * mark which direction is running, so each sync ignores the echo of the other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Windows;
using DevExpress.Data.Helpers;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Editors;

namespace SyviDor.Remote.Client.Common;

/// <inheritdoc />
/// <remarks>
/// Based on https://github.com/DevExpress-Examples/how-to-implement-a-multi-selection-listboxedit-multiselecthelper-l482189.
/// </remarks>
public abstract class MultiSelectHelper<T> : Behavior<T>
	where T : BaseEdit
{
	/// <summary>
	/// The property is typed as object so any collection can be bound; its change callback rewires
	/// the collection listener and pushes the new value to the control.
	/// </summary>
	public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register(
		nameof(SelectedItems), typeof(object), typeof(MultiSelectHelper<T>), new PropertyMetadata(null,
			(d, e) => ((MultiSelectHelper<T>)d).SelectedItemsChanged(e.OldValue, e.NewValue)));

	// If we synchronize from the ViewModel to the control that does not mean that
	// the ViewModel has been changed. If this is true, we do not want to call SyncToViewModel.
	// This code (if we trust the specification):
	//
	//		SelectedItems.CollectionChanged += (_, _) => SyncToControl();
	//		
	// _does not_ provoke an infinite loop as _if_ this collection was changed, then it was not as 
	// consequence of changes in the this class. In other words, the ComboBoxEdit the is 
	// assigning and updating changes the collection we are listening to.
	// So if a change was triggered here then it was not triggered elsewhere, so SyncToViewModel()
	// will not be triggered.
	bool _syncingToViewModel;

	// In this method we specify if any changes to the ListBoxEdit or ComboBoxEdit should result in an update
	// to the ViewModel or the other way round. We need both of these to prevent infinite update loops.
	bool _syncingToControl;

	/// <summary>
	/// Returns the control's current selection; null makes SyncToViewModel do nothing.
	/// </summary>
	protected abstract IEnumerable<object> GetControlSelectedItems();


	public object SelectedItems
	{
		get => GetValue(SelectedItemsProperty);
		set => SetValue(SelectedItemsProperty, value);
	}

	void SelectedItemsChanged(object oldValue, object newValue)
	{
		// Unhooks the old collection, so edits to a collection that is no longer bound do not
		// drive the control.
		if (oldValue is INotifyCollectionChanged oldSender)
			oldSender.CollectionChanged -= OnSelectedItemsCollectionChanged;

		if (newValue is INotifyCollectionChanged newSender)
			newSender.CollectionChanged += OnSelectedItemsCollectionChanged;

		// This runs even when the new value is not observable, so a plain collection is still
		// copied into the control once.
		SyncToControl();
	}

	private void OnSelectedItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
	{
		SyncToControl();
	}


	protected override void OnAttached()
	{
		base.OnAttached();
		AssociatedObject.EditValueChanged += OnEditValueChanged;

		if (SelectedItems is INotifyCollectionChanged collection)
		{
			collection.CollectionChanged -= OnSelectedItemsCollectionChanged;
			collection.CollectionChanged += OnSelectedItemsCollectionChanged;
		}
	}

	protected override void OnDetaching()
	{
		base.OnDetaching();

		AssociatedObject.EditValueChanged -= OnEditValueChanged;

		if (SelectedItems is INotifyCollectionChanged collection)
			collection.CollectionChanged -= OnSelectedItemsCollectionChanged;
	}


	private void OnEditValueChanged(object sender, EditValueChangedEventArgs e)
	{
		SyncToViewModel();
	}


	private void SyncToViewModel()
	{
		// Setting EditValue in SyncToControl raises EditValueChanged; this check stops that change
		// from being written back.
		if (_syncingToControl)
			return;

		IEnumerable<object> associatedSelected = GetControlSelectedItems();
		if (associatedSelected == null)
			return;

		if (SelectedItems == null)
			return;

		_syncingToViewModel = true;
		try
		{
			// Only the open generic SyviDorObservableCollection<> is accepted, because the
			// contents are replaced through its ReplaceAllWith, which is looked up by name.
			if (!SelectedItems.GetType().IsGenericType || SelectedItems.GetType().GetGenericTypeDefinition() != typeof(SyviDorObservableCollection<>))
				throw new InvalidOperationException("This MultiSelectHelper currently only supports SyviDorObservableCollections as SelectedItems.");

			var type = SelectedItems.GetType().GetGenericArguments().Single();
			var method = SelectedItems.GetType().GetMethod("ReplaceAllWith") ?? throw new InvalidOperationException("SyviDorObservableCollection does not have a ReplaceAllWith method.");


			// The selection is converted with ApplyCast to the element type taken from the generic
			// argument. ReplaceAllWith then swaps the contents in one step and raises a single
			// Reset instead of one event per item.
			method.Invoke(SelectedItems, new object[] { associatedSelected.ApplyCast<object>(type) });
		}
		finally
		{
			_syncingToViewModel = false;
		}
	}

	private void SyncToControl()
	{
		if (_syncingToViewModel)
			return;

		// Only an ICollection is copied; null or any other value leaves the control unchanged.
		// ToList hands the control a new list, not the view model's collection.
		List<object> selected = (SelectedItems as ICollection)?.Cast<object>().ToList();
		if (selected == null)
			return;

		_syncingToControl = true;
		try
		{
			AssociatedObject.EditValue = selected;
		}
		finally
		{
			_syncingToControl = false;
		}
	}
}

public class ComboBoxEditMultiSelectHelper : MultiSelectHelper<ComboBoxEdit>
{
	protected override IEnumerable<object> GetControlSelectedItems() => (ObservableCollection<object>)((LookUpEditBase)AssociatedObject).SelectedItems;
}

public class ListBoxEditMultiSelectHelper : MultiSelectHelper<ListBoxEdit>
{
	protected override IEnumerable<object> GetControlSelectedItems() => (ObservableCollection<object>)AssociatedObject.SelectedItems;
}
