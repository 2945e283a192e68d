// Stand-in for DevExpress WPF (not served here): only the members this client calls.
// Xpf.Core, Xpf.Bars and Xpf.Docking parts.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Mvvm;
using DevExpress.Xpf.Docking.Base;
using Microsoft.Win32;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/core", "DevExpress.Xpf.Core")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/bars", "DevExpress.Xpf.Bars")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/docking", "DevExpress.Xpf.Docking")]

namespace DevExpress.Xpf.Core
{
    [Flags] public enum ControlBoxButtons { None = 0, Close = 1, Minimize = 2, Maximize = 4 }
    public enum WindowTitleAlignment { Left, CenteredOrClipped }
    public enum InputBlockMode { None }

    public static class CompatibilitySettings { public static bool UseLightweightThemes { get; set; } }
    public static class ApplicationThemeHelper { public static string ApplicationThemeName { get; set; } }

    public record LightweightTheme(string Name)
    {
        public static LightweightTheme Win11Light { get; } = new("Win11Light");
        public static LightweightTheme Win11Dark { get; } = new("Win11Dark");
    }

    public class ThemedWindow : Window
    {
        public static bool UseNativeWindow { get; set; }
        public ObservableCollection<object> HeaderItems { get; } = [];
        public ControlBoxButtons ControlBoxButtonSet { get; set; } = ControlBoxButtons.Close | ControlBoxButtons.Minimize | ControlBoxButtons.Maximize;
        public WindowTitleAlignment TitleAlignment { get; set; }
    }

    public class ThemedMessageBoxWindow : ThemedWindow
    {
        public string Text { get; set; }
        public bool AllowTextSelection { get; set; }
        public ImageSource Image { get; set; }

        // Shows Text with one button per command; returns the clicked command (null when closed otherwise).
        public UICommand ShowDialog(IEnumerable<UICommand> commands)
        {
            UICommand result = null;
            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            foreach (var c in commands)
            {
                var b = new Button { Content = c.Caption, IsDefault = c.IsDefault, Margin = new Thickness(4) };
                b.Click += (_, _) => { result = c; Close(); };
                buttons.Children.Add(b);
            }
            Content = new StackPanel { Children = { new Image { Source = Image }, new TextBox { Text = Text, IsReadOnly = true, BorderThickness = default }, buttons } };
            SizeToContent = SizeToContent.WidthAndHeight;
            ShowDialog();
            return result;
        }
    }

    public class DXSplashScreenViewModel : BindableBase
    {
        public string Title { get => GetValue<string>(); set => SetValue(value); }
        public string Subtitle { get => GetValue<string>(); set => SetValue(value); }
        public string Status { get => GetValue<string>(); set => SetValue(value); }
        public string Copyright { get => GetValue<string>(); set => SetValue(value); }
        public Uri Logo { get => GetValue<Uri>(); set => SetValue(value); }
        public bool IsIndeterminate { get => GetValue<bool>(); set => SetValue(value); }
    }

    public class SplashScreenManager
    {
        Window _window;
        public DXSplashScreenViewModel ViewModel { get; private init; }
        public static SplashScreenManager CreateFluent(DXSplashScreenViewModel viewModel, bool topmost = false) => new() { ViewModel = viewModel };

        public void Show(Window owner, WindowStartupLocation startupLocation, bool trackOwnerPosition, InputBlockMode inputBlock, int timeout)
        {
            var status = new TextBlock();
            status.SetBinding(TextBlock.TextProperty, nameof(DXSplashScreenViewModel.Status));
            _window = new Window { Owner = owner, WindowStartupLocation = startupLocation, Title = ViewModel.Title, DataContext = ViewModel, WindowStyle = WindowStyle.None, SizeToContent = SizeToContent.WidthAndHeight, Content = status };
            _window.Show();
        }

        public void Close() => _window?.Close();
    }

    public class SimpleButton : Button;

    public class TabControlSelectionChangedEventArgs(object oldSelectedItem, object newSelectedItem) : EventArgs
    {
        public object OldSelectedItem { get; } = oldSelectedItem;
        public object NewSelectedItem { get; } = newSelectedItem;
    }
    public class TabControlTabAddingEventArgs : CancelEventArgs;
    public class TabControlTabHidingEventArgs(object item) : CancelEventArgs { public object Item { get; } = item; }

    public class DXTabControl : TabControl
    {
        public new event EventHandler<TabControlSelectionChangedEventArgs> SelectionChanged;
        public event EventHandler<TabControlTabAddingEventArgs> TabAdding;
        public event EventHandler<TabControlTabHidingEventArgs> TabHiding;
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            SelectionChanged?.Invoke(this, new(e.RemovedItems.Count > 0 ? e.RemovedItems[0] : null, SelectedItem));
        }
    }
}

namespace DevExpress.Xpf.Core.Native
{
    public static class LayoutHelperExtensions
    {
        public static IEnumerable<DependencyObject> VisualParents(this DependencyObject d)
        {
            while ((d = VisualTreeHelper.GetParent(d)) != null) yield return d;
        }
        public static IEnumerable<DependencyObject> VisualChildren(this DependencyObject d)
        {
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(d); i++)
            {
                var c = VisualTreeHelper.GetChild(d, i);
                yield return c;
                foreach (var cc in c.VisualChildren()) yield return cc;
            }
        }
    }
}

namespace DevExpress.Xpf.Core.Internal
{
    public enum WindowsAppMode { Light, Dark }

    // Reads the Windows apps light/dark setting.
    public class WindowsThemeHelper
    {
        public static WindowsThemeHelper Instance { get; } = new();
        public WindowsAppMode AppMode => Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Themes\Personalize", "AppsUseLightTheme", 1) is 0 ? WindowsAppMode.Dark : WindowsAppMode.Light;
    }
}

namespace DevExpress.Xpf.Bars
{
    public abstract class BarItem : FrameworkContentElement
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(nameof(Content), typeof(object), typeof(BarItem));
        public static readonly DependencyProperty GlyphProperty = DependencyProperty.Register(nameof(Glyph), typeof(ImageSource), typeof(BarItem));
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(BarItem));
        public object Content { get => GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
        public ImageSource Glyph { get => (ImageSource)GetValue(GlyphProperty); set => SetValue(GlyphProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public event EventHandler<ItemClickEventArgs> ItemClick;
    }

    public class ItemClickEventArgs(BarItem item) : EventArgs { public BarItem Item { get; } = item; }
    public class BarButtonItem : BarItem;

    public class BarSubItem : BarItem
    {
        public static readonly DependencyProperty ItemLinksSourceProperty = DependencyProperty.Register(nameof(ItemLinksSource), typeof(IEnumerable), typeof(BarSubItem));
        public IEnumerable ItemLinksSource { get => (IEnumerable)GetValue(ItemLinksSourceProperty); set => SetValue(ItemLinksSourceProperty, value); }
        public DataTemplate ItemTemplate { get; set; }
    }

    [ContentProperty(nameof(Items))]
    public class Bar : Control { public ObservableCollection<BarItem> Items { get; } = []; }

    [ContentProperty(nameof(Items))]
    public class ToolBarControl : Control
    {
        public ObservableCollection<BarItem> Items { get; } = [];
        public bool ShowDragWidget { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
    }

    public class PopupMenu : ContextMenu
    {
        public void ShowPopup(UIElement placementTarget) { PlacementTarget = placementTarget; IsOpen = true; }
    }

    public static class BarManager
    {
        public static readonly DependencyProperty DXContextMenuProperty = DependencyProperty.RegisterAttached("DXContextMenu", typeof(PopupMenu), typeof(BarManager));
        public static PopupMenu GetDXContextMenu(DependencyObject d) => (PopupMenu)d.GetValue(DXContextMenuProperty);
        public static void SetDXContextMenu(DependencyObject d, PopupMenu value) => d.SetValue(DXContextMenuProperty, value);
    }

    public class AddBarItemAction { public BarItem Item { get; set; } }
}

namespace DevExpress.Xpf.Docking
{
    public abstract class BaseLayoutItem : ContentControl
    {
        public bool AllowClose { get; set; } = true;
        public GridLength ItemWidth { get; set; } = new(1, GridUnitType.Star);
        public Size FloatSize { get; set; }
        public bool IsFloating { get; internal set; }
    }

    public class LayoutPanel : BaseLayoutItem
    {
        public DataTemplate ControlBoxContentTemplate { get; set; }
        public ObservableCollection<object> ContextMenuCustomizations { get; } = [];
    }

    public class DocumentPanel : LayoutPanel;

    [ContentProperty(nameof(Items))]
    public class LayoutGroup : BaseLayoutItem
    {
        public Orientation Orientation { get; set; }
        public ObservableCollection<BaseLayoutItem> Items { get; } = [];
    }

    public class DocumentGroup : LayoutGroup
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable), typeof(DocumentGroup));
        public static readonly DependencyProperty ItemContentTemplateProperty = DependencyProperty.Register(nameof(ItemContentTemplate), typeof(DataTemplate), typeof(DocumentGroup));
        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        // The template for the content of the panel made for each ItemsSource item.
        public DataTemplate ItemContentTemplate { get => (DataTemplate)GetValue(ItemContentTemplateProperty); set => SetValue(ItemContentTemplateProperty, value); }
    }

    public class DockController
    {
        public void Float(BaseLayoutItem item) => item.IsFloating = true;
    }

    [ContentProperty(nameof(LayoutRoot))]
    public class DockLayoutManager : Control
    {
        public LayoutGroup LayoutRoot { get; set; }
        public DockController DockController { get; } = new();
        public event EventHandler<DockItemActivatedEventArgs> DockItemActivated;
        public event EventHandler<ItemCancelEventArgs> DockItemClosing;

        public BaseLayoutItem[] GetItems()
        {
            var all = new List<BaseLayoutItem>();
            void Add(BaseLayoutItem i) { if (i == null) return; all.Add(i); if (i is LayoutGroup g) foreach (var c in g.Items) Add(c); }
            Add(LayoutRoot);
            return all.ToArray();
        }

        public void Activate(BaseLayoutItem item)
        {
            DockItemActivated?.Invoke(this, new DockItemActivatedEventArgs(item));
        }
    }
}

namespace DevExpress.Xpf.Docking.Base
{
    public class DockItemActivatedEventArgs(BaseLayoutItem item) : EventArgs { public BaseLayoutItem Item { get; } = item; }
    public class ItemCancelEventArgs(BaseLayoutItem item) : CancelEventArgs { public BaseLayoutItem Item { get; } = item; }
}

namespace DevExpress.Xpf.Docking.VisualElements
{
    public class DockPaneControlBoxButton : Button;
}
