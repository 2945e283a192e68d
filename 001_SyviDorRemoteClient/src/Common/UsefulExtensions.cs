/*
 * Static extension helpers used across the client: focusing windows, finding NLog log directories,
 * turning a WPF key into the character it types, detaching elements from their parent, locating
 * the RDP output window, lenient WebView2 navigation, tree selection helpers and property-change
 * callbacks. Most of them stand alone; GetMsRdpClient builds on GetOutputPresenterHwnd.
 * StopTemporarily and both semaphore locks return a DisposableAction meant for a using block.
 */
using Windows.Win32;
using Windows.Win32.Foundation;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Documents;
using MsRdpEx;
using SyviDor.Remote.Shared.Helpers;
using RoyalApps.Community.Rdp.WinForms.Interfaces;
using System.Windows.Media;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.Web.WebView2.Core;
using NLog.Extensions.Logging;
using NLog.Targets;
using SyviDor.Remote.Client.Options;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Views.Vaults;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using LoggingConfiguration = NLog.Config.LoggingConfiguration;
using Windows.Win32.UI.Input.KeyboardAndMouse;

namespace SyviDor.Remote.Client.Common;

public static class UsefulExtensions {
    public static void BringToFront(this Window self) {
        if (self.WindowState == WindowState.Minimized) {
            self.WindowState = WindowState.Normal;
        }

        self.Visibility = Visibility.Visible;
        // Setting Topmost to true and then back to false raises the window above the others
        // without leaving it pinned on top.
        self.Topmost = true;
        self.Focus();
        self.Topmost = false;
    }

    public static List<string> GetNLogLogDirectories(this ILoggerProvider self) {
        if (self is not NLogLoggerProvider nLogLoggerProvider) {
            throw new InvalidOperationException();
        }

        var config = nLogLoggerProvider.LogFactory.Configuration;
        // Each FileTarget's file name is rendered with an empty log event so layout parts resolve
        // without a real message. Blank directories are dropped and duplicates removed. A provider
        // with no configuration gives an empty list, and a provider that is not from NLog throws.
        return config?.AllTargets.OfType<FileTarget>().Select(f => f.FileName.Render(NLog.LogEventInfo.CreateNullEvent())).Select(Path.GetDirectoryName).Where(f => !string.IsNullOrWhiteSpace(f)).Distinct().Cast<string>().ToList()
               ?? [];
    }

    public static string GetContentString(this Hyperlink self) => new TextRange(self.ContentStart, self.ContentEnd).Text.Trim();

    public static string? ToInputText(this Key self) {
        var virtualKey = KeyInterop.VirtualKeyFromKey(self);

        // The full 256-entry keyboard state is read so that Shift, AltGr and Caps Lock shape the
        // translation; for example, Key.A with Shift held gives "A".
        var keyboardState = new byte[256];
        PInvoke.GetKeyboardState(keyboardState);

        var scanCode = PInvoke.MapVirtualKey((uint)virtualKey, MAP_VIRTUAL_KEY_TYPE.MAPVK_VK_TO_VSC);

        // ToUnicode may write two characters, but only the first is returned.
        Span<char> unicodeBuffer = stackalloc char[2];
        unsafe {
            fixed (byte* lpKeyStatePointer = keyboardState) {
                fixed (char* pwszBuff = unicodeBuffer) {
                    var charsWritten = PInvoke.ToUnicode((uint)virtualKey, scanCode, lpKeyStatePointer, pwszBuff, unicodeBuffer.Length, 0);

                    // charsWritten == -1 indicates this *is* a dead key
                    // charsWritten == 0 indicates no translation for the given virtual key
                    return charsWritten switch {
                        -1 or 0 => null,
                        _ => unicodeBuffer[0].ToString()
                    };
                }
            }
        }
    }

    /// <summary>
    /// The logical parent, or else the visual parent.
    /// </summary>
    public static DependencyObject? GetParent(this FrameworkElement self) => self.Parent ?? VisualTreeHelper.GetParent(self);

    public static void SyviDorRemoveFromVisualTree(this FrameworkElement self) {
        // cannot use VisualTreeHelper.GetParent because it's broken for FixedPage
        // which is used FixedDocumentSequence instead of FlowDocument
        var parent = self.GetParent();

        // Each kind of container detaches its child in its own way; any other parent type,
        // including a null parent, throws.
        switch (parent) {
            case Panel panel:
                panel.Children.Remove(self);
                break;
            case Decorator decorator:
                decorator.Child = null;
                break;
            case ContentControl contentControl:
                contentControl.Content = null;
                break;
            case ItemsControl itemsControl:
                itemsControl.Items.Remove(self);
                break;
            default:
                throw new InvalidOperationException("Unknown parent type");
        }
    }

    /// <summary>
    /// Stops the timer now and starts it again when the returned object is disposed, as in using
    /// (timer.StopTemporarily()) { ... }. It restarts even if it had been stopped before the call.
    /// </summary>
    public static IDisposable StopTemporarily(this System.Windows.Threading.DispatcherTimer self) {
        self.Stop();
        return new DisposableAction(() => {
            self.Start();
        });
    }

    /// <summary>
    /// Walks child windows by class name from the RDP control's handle: UIMainClass, then
    /// UIContainerClass, then OPContainerClass, then three output window class names in turn. It
    /// returns null only when the control has no handle; a lookup that fails gives a zero HWND
    /// instead.
    /// </summary>
    public static HWND? GetOutputPresenterHwnd(this IRdpClient self) {
        if (self.Handle == nint.Zero) {
            return null;
        }

        var uiClass = PInvoke.FindWindowEx(new(self.Handle), HWND.Null, "UIMainClass", null);
        var uiContainerClass = PInvoke.FindWindowEx(uiClass, HWND.Null, "UIContainerClass", null);
        var opContainerClass = PInvoke.FindWindowEx(uiContainerClass, HWND.Null, "OPContainerClass", null);

        var opWindowClass_mstscax2 = PInvoke.FindWindowEx(opContainerClass, HWND.Null, "OPWindowClass", null); // mstscax.dll
        if (opWindowClass_mstscax2 == nint.Zero) {
            opWindowClass_mstscax2 = PInvoke.FindWindowEx(opContainerClass, HWND.Null, "OPWindowClass_mstscax", null); // mstscax.dll
        }

        if (opWindowClass_mstscax2 == nint.Zero) {
            opWindowClass_mstscax2 = PInvoke.FindWindowEx(opContainerClass, HWND.Null, "OPWindowClass_rdclientax", null); // rdclientax.dll
        }

        return opWindowClass_mstscax2;
    }

    public static IMsRdpExInstance? GetMsRdpClient(this IRdpClient self) {
        var outputPresenter = self.GetOutputPresenterHwnd();

        if (outputPresenter is null) {
            return null;
        }

        // Null when no output presenter handle exists or when MsRdpEx finds no instance for that
        // window.
        return MsRdpEx.Bindings.GetCoreApi().QueryInstanceByWindowHandle(outputPresenter.Value, out var instanceObj) ? (IMsRdpExInstance)instanceObj : null;
    }

    public static void NavigateHttps(this CoreWebView2 self, string? url) {
        if (string.IsNullOrWhiteSpace(url)) {
            return;
        }

        try {
            _ = new Uri(url);
        }
        catch {
            url = "https://" + url;
        }

        self.Navigate(url);
    }

    public static List<TreeItemViewModel> ToListWithoutDuplicateChildren(this IEnumerable<TreeItemViewModel> self) {
        var items = self.ToList();
        // Collects every descendant of every folder in the input and removes them, so if a folder
        // and its own child are both given, only the folder remains. The order is otherwise kept.
        var childrenToRemove = items.OfType<FolderTreeItemViewModel>().Cast<TreeItemViewModel>().SelectMany(f => f.DescendantChildren()).ToList();
        items.RemoveAll(item => childrenToRemove.Contains(item));
        return items;
    }

    public static void FocusFirstSelectedItem(this TreeViewControl self) {
        // If SelectedItems is null or empty, CurrentItem is set to null.
        var selectedItem = self.SelectedItems?.OfType<object>().FirstOrDefault();
        self.CurrentItem = selectedItem;
        self.Focus();
    }

    /// <summary>
    /// Walks up the visual tree recursively and returns the nearest ancestor of type T, never the
    /// child itself, or null at the root.
    /// </summary>
    public static T? TryFindParent<T>(this DependencyObject child) where T : DependencyObject {
        //get parent item
        var parentObject = VisualTreeHelper.GetParent(child);

        //we've reached the end of the tree
        if (parentObject is null) return null;

        //check if the parent matches the type we're looking for
        if (parentObject is T parent) {
            return parent;
        }

        return parentObject.TryFindParent<T>();
    }

    /// <summary>
    /// Reads the resolved theme from the application options, which come from the service provider
    /// that DialogOptions gives for this object.
    /// </summary>
    public static bool IsDarkTheme(this DependencyObject self) => DialogOptions.GetRequiredServiceProvider(self).GetRequiredService<IOptions<ApplicationOptions>>().Value.GetResolvedTheme() == AppTheme.Dark;

    /// <summary>
    /// Blocks until the semaphore is entered; disposing the result releases it once. LockAsync does
    /// the same but awaits the wait.
    /// </summary>
    public static IDisposable Lock(this SemaphoreSlim self) {
        self.Wait();
        return new DisposableAction(() => self.Release());
    }

    public static async Task<IDisposable> LockAsync(this SemaphoreSlim self) {
        await self.WaitAsync();
        return new DisposableAction(() => self.Release());
    }

    public static void OnChanged(this System.ComponentModel.INotifyPropertyChanged self, string propertyName, Action handler) {
        // The handler stays subscribed for the lifetime of the object; no way to unsubscribe is
        // returned.
        self.PropertyChanged += (s, e) => {
            if (e.PropertyName == propertyName) {
                handler();
            }
        };
    }
}
