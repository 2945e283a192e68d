/*
 * Watches one dependency property of another object and raises ValueChanged whenever that property
 * changes. The constructor binds the notifier's own Value one way to the watched property, so the
 * binding engine delivers each new value and the property-changed callback turns it into the
 * event. The watched object is also kept through a weak reference, and PropertySource returns null
 * once that reference is no longer alive.
 */
using System;
using System.Windows;
using System.Windows.Data;
using JetBrains.Annotations;

namespace SyviDor.Remote.Client.Common;

/// <summary>
/// Many views have to react on changes in their ViewModel. A <see cref="DependencyObject"/>
/// can be utilized to react on changes in the DataContext or other properties and react on them.
/// 
/// <br />
/// <br />
/// 
/// <see cref="DependencyProperty"/>s can be bound to other <see cref="DependencyProperty"/>s which forms an inheritance-chain (I would like to call it this way).
/// This means, that a <see cref="DependencyObject"/> can have a Value property. If this property is set to a property of a DataContext (like ViewModels)
/// then any changes in the source are propagated.<br />
/// In the case, that the source is a property of a reference-type, any changes in the property of the reference-type don't have any effect though.<br />
/// 
/// <br />
/// <br />
/// 
/// A <see cref="PropertyChangeNotifier"/> can be created to react on property changes.<br />
/// After adding it as resource (or declaring it in code and attaching it to the control), a Binding to a <see cref="DependencyProperty"/>
/// can be created and any updates triggers the <c>ValueChanged</c> event.
/// </summary>
public class PropertyChangeNotifier : DependencyObject
{
	/// <summary>
	/// Read only by PropertySource; the binding set in the constructor keeps its own Source
	/// reference.
	/// </summary>
	private readonly WeakReference _propertySource;


	/// <summary>
	/// Identifies the Value dependency property.
	/// </summary>
	[NotNull]
	public static readonly DependencyProperty ValueProperty =
		DependencyProperty.Register(
			nameof(Value),
			typeof(object),
			typeof(PropertyChangeNotifier),
			new FrameworkPropertyMetadata(null, OnValuePropertyChanged));


	/// <summary>
	/// Routes the static callback to the instance so subclasses can override OnValueChanged. The
	/// event carries no old or new value, so handlers read Value themselves.
	/// </summary>
	private static void OnValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((PropertyChangeNotifier)d).OnValueChanged(e);


	/// <summary>
	/// Gets or sets the property binding that will be monitored.
	/// </summary>
	public object Value
	{
		get => GetValue(ValueProperty);
		// Setting Value directly would replace the binding with a local value, and the watched
		// property would then no longer be followed.
		set => SetValue(ValueProperty, value);
	}


	/// <summary>
	/// Returns the object being monitored for property changes.
	/// </summary>
	public DependencyObject PropertySource => _propertySource.IsAlive ? (DependencyObject)_propertySource.Target : null;


	/// <summary>
	/// Allows binding to the Value property to monitor when it has been modified.
	/// </summary>
	public event EventHandler ValueChanged;


	/// <summary>
	/// Monitors the specified property on the specified DependencyObject
	/// for changes.
	/// </summary>
	/// <param name="propertySource">The object to monitor for changes.</param>
	/// <param name="property">The property to monitor for changes.</param>
	public PropertyChangeNotifier(DependencyObject propertySource, DependencyProperty property)
	{
		_propertySource = new WeakReference(propertySource);

		// OneWay: the notifier only reads the watched property and never writes back to it.
		var binding = new Binding
		{
			Path = new PropertyPath(property),
			Mode = BindingMode.OneWay,
			Source = propertySource
		};
		BindingOperations.SetBinding(this, ValueProperty, binding);
	}


	/// <summary>
	/// Raises the <see cref="ValueChanged"/> event when the monitored property
	/// is modified.
	/// </summary>
	/// <param name="e">
	/// DependencyPropertyChangedEventArgs about the modified property.
	/// </param>
	protected virtual void OnValueChanged(DependencyPropertyChangedEventArgs e) => ValueChanged?.Invoke(this, EventArgs.Empty);
}
