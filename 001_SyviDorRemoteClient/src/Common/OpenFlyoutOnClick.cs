/*
 * Opens a FlyoutControl next to a clicked button. A Click on a ButtonInfo or SimpleButton sets the
 * flyout's placement target and then opens it. FlyoutControl is a dependency property, so the
 * flyout can be bound or set from markup.
 */
using System.Windows;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Flyout;
using JetBrains.Annotations;

namespace SyviDor.Remote.Client.Common;

public class OpenFlyoutOnClick : Behavior<DependencyObject>
{
	public static readonly DependencyProperty FlyoutControlProperty = DependencyProperty.Register(
		nameof(FlyoutControl), typeof(FlyoutControl), typeof(OpenFlyoutOnClick), new PropertyMetadata(null));


	[CanBeNull]
	public FlyoutControl FlyoutControl
	{
		get => (FlyoutControl)GetValue(FlyoutControlProperty);
		set => SetValue(FlyoutControlProperty, value);
	}


	protected override void OnAttached()
	{
		if (AssociatedObject is ButtonInfo buttonInfo)
			buttonInfo.Click += AssociatedObjectOnClick;

		else if (AssociatedObject is SimpleButton simpleBtn)
			simpleBtn.Click += AssociatedObjectOnClick;
	}

	protected override void OnDetaching()
	{
		if (AssociatedObject is ButtonInfo buttonInfo)
			buttonInfo.Click -= AssociatedObjectOnClick;

		else if (AssociatedObject is SimpleButton simpleBtn)
			simpleBtn.Click -= AssociatedObjectOnClick;
	}


	private void AssociatedObjectOnClick(object sender, RoutedEventArgs e)
	{
		// Without an assigned flyout, a click does nothing.
		if (FlyoutControl is null)
			return;

		// The target is set before IsOpen, so the flyout is positioned against this button when it
		// opens.
		FlyoutControl.PlacementTarget = GetPlacementTarget();
		FlyoutControl.IsOpen = true;
	}

	private UIElement GetPlacementTarget()
	{
		// A ButtonInfo's Parent is cast with as, so a parent that is not a UIElement gives a null
		// placement target.
		if (AssociatedObject is ButtonInfo buttonInfo)
			return buttonInfo.Parent as UIElement;

		// For example in the SidePanel there is a button in a DockControlBoxButton and there
		// the Parent is not the FrameworkElement but rather the actual button again.
		return AssociatedObject.TryFindParent<UIElement>();
	}
}
