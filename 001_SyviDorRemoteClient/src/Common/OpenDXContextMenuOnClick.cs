/*
 * Opens the DevExpress context menu assigned to a button when the button is clicked. Only the
 * three button kinds tested below get a click handler; any other attached object does nothing.
 */
using System.Windows;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking.VisualElements;
using DevExpress.Xpf.Editors;

namespace SyviDor.Remote.Client.Common;

public class OpenDXContextMenuOnClick : Behavior<DependencyObject>
{
	protected override void OnAttached()
	{
		base.OnAttached();

		if (AssociatedObject is DockPaneControlBoxButton dockPaneBtn)
			dockPaneBtn.Click += ButtonOnClick;

		else if (AssociatedObject is ButtonInfo btn)
			btn.Click += ButtonOnClick;
		
		else if (AssociatedObject is SimpleButton simpleBtn)
			simpleBtn.Click += ButtonOnClick;
	}

	protected override void OnDetaching()
	{
		base.OnDetaching();

		if (AssociatedObject is DockPaneControlBoxButton dockPaneBtn)
			dockPaneBtn.Click -= ButtonOnClick;

		else if (AssociatedObject is ButtonInfo btn)
			btn.Click -= ButtonOnClick;

		else if (AssociatedObject is SimpleButton simpleBtn)
			simpleBtn.Click -= ButtonOnClick;
	}


	private void ButtonOnClick(object sender, RoutedEventArgs e)
	{
		// Nothing happens unless the menu set through BarManager.DXContextMenu is a PopupMenu.
		if (AssociatedObject.GetValue(BarManager.DXContextMenuProperty) is not PopupMenu popupMenu)
			return;

		// When the attached object is not a UIElement, the sender that raised Click is used to
		// place the menu instead.
		var uiElement = AssociatedObject as UIElement ?? sender as UIElement;
		popupMenu.ShowPopup(uiElement);
	}
}
