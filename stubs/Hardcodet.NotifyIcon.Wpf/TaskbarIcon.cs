// Stand-in for Hardcodet.NotifyIcon.Wpf (not served here): only the members this client calls.
// A plain element with the icon's properties; it puts no icon into the notification area.
using System.Windows;
using System.Windows.Media;

namespace Hardcodet.Wpf.TaskbarNotification;

public class TaskbarIcon : FrameworkElement, IDisposable
{
    public ImageSource IconSource { get; set; }
    public string ToolTipText { get; set; }
    public event RoutedEventHandler TrayMouseDoubleClick;
    public void Dispose() { }
}
