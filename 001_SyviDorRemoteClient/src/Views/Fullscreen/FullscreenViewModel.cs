/*
 * Moves a visual element from its own window into a borderless window that covers one whole
 * monitor, then gives it back on close. Args supplies the title, a function that returns the
 * element, and a callback that takes the element back. ConfigureWindow uses the element's current
 * window to choose the monitor. OnViewAttached then detaches the element and shows it here, and
 * OnCloseAsync detaches it again and hands it to ReturnContent.
 */
namespace SyviDor.Remote.Client.Views.Fullscreen;

using SyviDor.Remote.Client.Common;
using System;
using System.Threading.Tasks;
using System.Windows;
using WinFormsScreen = System.Windows.Forms.Screen;

/// <summary>
/// A screen that can display the content from another screen in fullscreen.
/// </summary>
public class FullscreenViewModel : Screen
{
    private readonly Args _args;

    public FullscreenViewModel(Args args)
    {
        _args = args;
        DisplayName = _args.Title;
    }

    /// <summary>
    /// Returns null while no view is attached. View throws in that case, so the close path uses
    /// this property instead.
    /// </summary>
    public new FullscreenView? ViewNullable => (FullscreenView?)base.View;
    public new FullscreenView View => ViewNullable ?? throw new InvalidOperationException("View is not attached");

    protected override Task OnViewAttached()
    {
        var fullscreenContent = _args.GetContent();
        // A WPF element can have only one parent, so it is detached from its source before it
        // becomes this view's content.
        fullscreenContent.SyviDorRemoveFromVisualTree();
        View.Content = fullscreenContent;
        return Task.CompletedTask;
    }

    protected override Task OnCloseAsync()
    {
        if (ViewNullable?.Content is FrameworkElement content)
        {
            content.SyviDorRemoveFromVisualTree();
            // The element is detached first, so the receiver can attach it elsewhere without a
            // parent conflict.
            _args.ReturnContent(content);
        }
        return Task.CompletedTask;
    }

    public override void ConfigureWindow(Window window)
    {
        var fullscreenContent = _args.GetContent();
        // The content must still be hosted in its source window here, because that window's
        // position picks the monitor.
        var sourceWindow = Window.GetWindow(fullscreenContent);
        // The monitor containing the source window's top-left corner is used. For example, a
        // window at Left 2000 on a second monitor starting at 1920 with width 2560 gives a
        // 2560-pixel-wide fullscreen window placed at 1920.
        var screen = WinFormsScreen.FromPoint(new System.Drawing.Point((int)sourceWindow.Left, (int)sourceWindow.Top));

        window.SizeToContent = SizeToContent.Manual;
        window.Padding = new Thickness(-1); // makes full screen exactly on top of the taskbar
        window.WindowStyle = WindowStyle.None;
        window.ResizeMode = ResizeMode.NoResize;
        window.Width = screen.Bounds.Width;
        window.Height = screen.Bounds.Height;

        window.Activated += SetFullscreenPosition;

        return;

        void SetFullscreenPosition(object? sender, EventArgs e) // setting the left/top position has to run after the activation, else it has a 1px offset on x and y
        {
            // The handler removes itself, so the position is set only on the first activation.
            window.Activated -= SetFullscreenPosition;
            window.Left = screen.Bounds.Left;
            window.Top = screen.Bounds.Top;
            window.BringToFront();
        }
    }

    /// <summary>
    /// Does nothing when the view is not inside a window.
    /// </summary>
    public void BringToFront()
    {
        var window = Window.GetWindow(View);
        if (window == null)
            return;
        window.BringToFront();
    }

    public void Minimize()
    {
        var window = Window.GetWindow(View);
        if (window == null)
            return;
        window.WindowState = WindowState.Minimized;
    }

    public record Args(string Title, Func<FrameworkElement> GetContent, Action<FrameworkElement> ReturnContent);
}
