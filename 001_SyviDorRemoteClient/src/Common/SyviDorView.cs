/*
 * Shows a view for whatever object is set as ViewModel. A DependencyObject is shown directly;
 * anything else gets a view from the ViewFactory found through DialogOptions. Views can be cached
 * per view model in a dictionary keyed by weak references, so returning to a view model reuses its
 * view, and entries whose view model is gone are purged on every change. Each resolved view gets
 * the view model as DataContext and, once loaded, a Screen view model is attached to it.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SyviDor.Remote.Client.Services.Dialogs;
using JetBrains.Annotations;
using Microsoft.Extensions.DependencyInjection;

namespace SyviDor.Remote.Client.Common;

public class SyviDorView : ContentControl
{
	public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
		"ViewModel", typeof(object), typeof(SyviDorView), new PropertyMetadata(null, OnViewModelChanged));

	/// <summary>
	/// Defaults to true, so views are cached unless this is turned off.
	/// </summary>
	public static readonly DependencyProperty CacheViewsProperty = DependencyProperty.Register(
		"CacheViews", typeof(bool), typeof(SyviDorView), new PropertyMetadata(true));


	private readonly ConcurrentDictionary<WeakReference, DependencyObject> _cache = new();


	[CanBeNull]
	public object ViewModel
	{
		get => GetValue(ViewModelProperty);
		set => SetValue(ViewModelProperty, value);
	}

	private static void OnViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		var self = (SyviDorView)d;
		self.Content = self.ResolveContent(e.NewValue);
	}


	/// <summary>
	/// Specifies whether or not DevExpress should cache the created views when according to the
	/// <see cref="ViewModel" /> a new view would be required. The caching is necessary because
	/// DevExpress <b>does not cache</b> the views by itself.<br />
	/// This property should be set to <see langword="true" /> when the views are reused often
	/// like in the MainView -> Center (e.g. when switching between tabs). Beware that the
	/// ViewModel _is not_ cached, only the views.<br />
	/// This property should be set to <see langword="false" /> if the view is used in a dialog.
	/// The caching is unnecessary there and when the view isn't used anymore - for example when
	/// the dialog is closed - then the weak-reference points to NULL and CLR will - eventually -
	/// cleanup everything related to that View.<br />
	/// DEFAULT: <see langword="true" />
	/// </summary>
	public bool CacheViews
	{
		get => (bool)GetValue(CacheViewsProperty);
		set => SetValue(CacheViewsProperty, value);
	}


	private DependencyObject ResolveContent([CanBeNull] object viewModel)
	{
		// remove dead references no matter what
		RemoveDeadCachedControls();

		if (viewModel is null)
			return null;

		// WeakReference compares by identity, so the existing key has to be found by its Target; a
		// fresh WeakReference for the same view model would never hit the cache.
		var cachedKey = _cache.Keys.FirstOrDefault(f => f.Target == viewModel) ?? new WeakReference(viewModel);
		// With CacheViews false, a new view is built on every change and nothing is stored.
		var newContent = CacheViews ? _cache.GetOrAdd(cachedKey, _ => GetView(viewModel)) : GetView(viewModel);

		if (newContent is FrameworkElement fe)
		{
			// A cached view gets its DataContext reassigned each time it is shown again.
			fe.DataContext = viewModel;

			// The handler unhooks itself on the first Loaded, so one resolve attaches the Screen
			// at most once.
			async void FeOnLoaded(object s, RoutedEventArgs e)
			{
				fe.Loaded -= FeOnLoaded;

				// OnAppear when bundled with a View
				if (viewModel is Screen screen)
					await screen.AttachViewAsync(fe);
			}

			fe.Loaded += FeOnLoaded;
		}

		return newContent;
	}

	private DependencyObject GetView(object content)
	{
		// Throws only when no service provider is found and the content still needs a view built
		// for it.
		var serviceProvider = DialogOptions.GetRequiredServiceProvider(this);

		return content as DependencyObject
			   ?? (serviceProvider != null
				   ? serviceProvider.GetRequiredService<ViewFactory>().CreateView(content)
				   : throw new InvalidOperationException("This should not happen."));
	}

	private void RemoveDeadCachedControls()
	{
		foreach (var item in _cache.ToList())
		{
			if (item.Key.IsAlive)
				continue;

			// Explicitly free those bindings from memory
			if (item.Value is FrameworkElement fe)
				fe.DataContext = null;

			// Purging runs on every ViewModel change, including a change to null, so a dictionary
			// entry is only dropped on a later change after its view model is gone.
			_cache.TryRemove(item.Key, out _);
		}
	}
}
