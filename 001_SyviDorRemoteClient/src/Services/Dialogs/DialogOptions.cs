/*
 * Attached properties that carry dialog settings on WPF elements: a service provider, a header
 * item and a flag for the easy-connect window. Only the service provider is registered with the
 * Inherits option. Setting it on a window therefore makes it readable from every element below
 * that window, while the other two values apply only to the element they are set on.
 */
using System.Windows;

namespace SyviDor.Remote.Client.Services.Dialogs;
public static class DialogOptions
{
    public static readonly DependencyProperty ServiceProviderProperty =
        DependencyProperty.RegisterAttached("ServiceProvider", typeof(IServiceProvider), typeof(DialogOptions), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

    public static void SetServiceProvider(DependencyObject element, IServiceProvider value)
        => element.SetValue(ServiceProviderProperty, value);

    public static IServiceProvider? GetServiceProvider(this DependencyObject element)
        => (IServiceProvider?)element.GetValue(ServiceProviderProperty);

    /// <summary>
    /// Throws when no provider was set on the element or on any ancestor it inherits from, for
    /// callers that can't work without one.
    /// </summary>
    public static IServiceProvider GetRequiredServiceProvider(this DependencyObject element)
        => GetServiceProvider(element) ?? throw new InvalidOperationException("ServiceProvider is not set.");

    public static readonly DependencyProperty HeaderItemProperty =
        DependencyProperty.RegisterAttached("HeaderItem", typeof(object), typeof(DialogOptions), new PropertyMetadata(null));

    public static void SetHeaderItem(DependencyObject element, object value)
        => element.SetValue(HeaderItemProperty, value);

    public static object? GetHeaderItem(DependencyObject element)
        => element.GetValue(HeaderItemProperty);

    public static readonly DependencyProperty IsEasyConnectWindowProperty =
        DependencyProperty.RegisterAttached("IsEasyConnectWindow", typeof(bool), typeof(DialogOptions), new PropertyMetadata(false));

    public static void SetIsEasyConnectWindow(DependencyObject element, bool value)
        => element.SetValue(IsEasyConnectWindowProperty, value);

    public static bool GetIsEasyConnectWindow(DependencyObject element)
       => (bool)element.GetValue(IsEasyConnectWindowProperty);
}
