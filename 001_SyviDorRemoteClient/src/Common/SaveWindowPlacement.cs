/*
 * A WPF behavior that saves a window's Win32 placement per window and restores it when the window
 * is first shown. Size and location changes restart a 500 ms timer, so the placement is written
 * through IUserExperienceService only after changes settle. Restoring runs once, shortly after the
 * first visibility change, and then sets a flag that allows saving, so the startup layout is not
 * saved over the stored one. Services come from the provider that DialogOptions resolves for the
 * window.
 */
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using DevExpress.Mvvm.UI.Interactivity;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.UserExperience;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Common;

public class SaveWindowPlacement : Behavior<Window>
{
    /// <summary>
    /// Restarted on every resize or move, so it ticks only after 500 ms with no further change; a
    /// one-second drag produces one save.
    /// </summary>
    private readonly DispatcherTimer _debounceTimer;
    /// <summary>
    /// Stays false until ApplyWindowPlacement has run, whether it succeeded, found nothing, or
    /// failed.
    /// </summary>
    private bool _appliedWindowPlacement;

    public SaveWindowPlacement()
    {
        _debounceTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500) };
        _debounceTimer.Tick += DebounceTimerOnTick;
    }

    protected override void OnAttached()
    {
        base.OnAttached();
        AssociatedObject.SizeChanged += AssociatedObjectOnSizeChanged;
        AssociatedObject.LocationChanged += AssociatedObjectOnLocationChanged;
        AssociatedObject.IsVisibleChanged += OnIsVisibleChanged;

        void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            // Unsubscribes first so only the first visibility change counts; if that change hides
            // the window, nothing is restored and saving stays off.
            AssociatedObject.IsVisibleChanged -= OnIsVisibleChanged;
            if (!AssociatedObject.IsVisible) return;
            // After a 10 ms delay, Dispatcher.Invoke runs the restore back on the window's own
            // thread.
            Task.Delay(10).ContinueWith((_ => Dispatcher.Invoke(ApplyWindowPlacement)),
                TaskScheduler.Current);
        }
    }

    protected override void OnDetaching()
    {
        AssociatedObject.SizeChanged -= AssociatedObjectOnSizeChanged;
        AssociatedObject.LocationChanged -= AssociatedObjectOnLocationChanged;
        base.OnDetaching();
    }

    private void AssociatedObjectOnSizeChanged(object sender, SizeChangedEventArgs e)
    {
        _debounceTimer.Stop();
        _debounceTimer.Start();
    }

    private void AssociatedObjectOnLocationChanged(object? sender, EventArgs e)
    {
        _debounceTimer.Stop();
        _debounceTimer.Start();
    }

    private void DebounceTimerOnTick(object? sender, EventArgs e)
    {
        // Stopped so that it fires once per burst of changes rather than every 500 ms.
        _debounceTimer.Stop();
        PersistWindowPlacement();
    }

    private async Task PersistWindowPlacement()
    {
        try
        {
            if (!_appliedWindowPlacement) return;
            var windowName = GetWindowName();
            if (windowName is null) return;
            var hwnd = new WindowInteropHelper(AssociatedObject).Handle;
            // GetWindowPlacement expects length to be set to the struct size before the call.
            var windowPlacement = new Windows.Win32.UI.WindowsAndMessaging.WINDOWPLACEMENT
            {
                length = (uint)System.Runtime.InteropServices.Marshal.SizeOf<Windows.Win32.UI.WindowsAndMessaging.WINDOWPLACEMENT>()
            };
            _ = Windows.Win32.PInvoke.GetWindowPlacement((Windows.Win32.Foundation.HWND)hwnd, ref windowPlacement);
            // The raw struct bytes are stored as they are, and ApplyWindowPlacement reads them
            // back with BytesToStruct.
            var bytes = StructHelper.StructToBytes(windowPlacement);
            await GetServiceProvider().GetRequiredService<IUserExperienceService>()
                .SetWindowPlacement(windowName, bytes);
        }
        catch (Exception e)
        {
            TryLogException(nameof(PersistWindowPlacement), e);
        }
    }

    private void ApplyWindowPlacement()
    {
        try
        {
            var windowName = GetWindowName();
            if (windowName is null) return;
            var bytes = GetServiceProvider().GetRequiredService<IUserExperienceService>().Options.WindowPlacements?
                .FirstOrDefault(f => f.WindowName == windowName)?.Data;
            // With no stored entry or an empty blob, the window stays where WPF placed it.
            if (bytes is null || bytes.Length == 0) return;
            var hwnd = new WindowInteropHelper(AssociatedObject).Handle;
            var windowPlacement = StructHelper.BytesToStruct<Windows.Win32.UI.WindowsAndMessaging.WINDOWPLACEMENT>(bytes);
            _ = Windows.Win32.PInvoke.SetWindowPlacement((Windows.Win32.Foundation.HWND)hwnd, in windowPlacement);
        }
        catch (Exception e)
        {
            TryLogException(nameof(ApplyWindowPlacement), e);
        }
        finally
        {
            // Set in finally, so saving is enabled even when the restore throws or finds nothing.
            _appliedWindowPlacement = true;
        }
    }

    /// <summary>
    /// Failures while logging, for example when no provider resolves, are swallowed so that error
    /// handling never throws from event callbacks.
    /// </summary>
    private void TryLogException(string action, Exception e)
    {
        try
        {
            GetServiceProvider().GetRequiredService<Microsoft.Extensions.Logging.ILoggerFactory>()
                .CreateLogger<SaveWindowPlacement>()
                .LogError(e, "An error occurred while {Action}: {Error}", action, e.GetFullMessage());
        }
        catch
        {
            // ignore
        }
    }

    private IServiceProvider GetServiceProvider() => DialogOptions.GetRequiredServiceProvider(AssociatedObject);

    /// <summary>
    /// Windows whose content has a DataContext of the same type share one stored placement. Content
    /// that is not a FrameworkElement, or that has no DataContext, yields null and disables both
    /// loading and saving.
    /// </summary>
    private string? GetWindowName() => AssociatedObject?.Content is FrameworkElement fe
        ? fe.DataContext?.GetType().Name
        : null;
}
