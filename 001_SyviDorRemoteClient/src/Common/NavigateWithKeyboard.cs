/*
 * Lets the user type a character while a tree view has focus and jump to the next node whose text
 * starts with it. The key is turned into text by ToInputText and fed to the tree's search, with
 * filtering off so the other nodes stay visible.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Data.Filtering;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;

namespace SyviDor.Remote.Client.Common;

public class NavigateWithKeyboard : Behavior<TreeViewControl>
{
	protected override void OnAttached()
	{
		// The search matches against this field, so the behavior refuses to attach without it.
		if (AssociatedObject.TreeViewFieldName == null)
			throw new InvalidOperationException("TreeViewFieldName is required for the search-functionality to work.");


		AssociatedObject.SearchPanelFindFilter = FilterCondition.StartsWith;
		AssociatedObject.SearchPanelAllowFilter = false;
		AssociatedObject.PreviewKeyDown += AssociatedObjectOnPreviewKeyDown;
	}

	protected override void OnDetaching()
	{
		AssociatedObject.PreviewKeyDown -= AssociatedObjectOnPreviewKeyDown;
	}


	private void AssociatedObjectOnPreviewKeyDown(object sender, KeyEventArgs e)
	{
		// Key presses with modifiers, and keys typed into a text box, are left to their normal
		// handling.
		if (e.KeyboardDevice.Modifiers != ModifierKeys.None)
			return;

		if (e.OriginalSource is TextBox)
			return;


		var pressedKeyString = e.Key.ToInputText();
		// pressedKeyString is null if CTRL, Windows, Shift, etc. is pressed
		// or if the key hasn't been implemented in the mapper


		if (!string.IsNullOrWhiteSpace(pressedKeyString))
		{
			AssociatedObject.SearchString = pressedKeyString;
			AssociatedObject.SearchResultNext();
		}
	}
}
