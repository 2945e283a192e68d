/*
 * Captures a connected VNC session by asking its VNC control for a screenshot on the control's
 * dispatcher thread. Returns null when the panel is not connected or no control exists.
 */
using SyviDor.Remote.Client.Views.Vaults.Panels;

using System.Threading.Tasks;
using System.Windows.Media;

namespace SyviDor.Remote.Client.Views.Vaults;

public class VncScreenshotProvider : IScreenshotProvider
{
    private readonly VncConnectionPanelViewModel _parent;

    public VncScreenshotProvider(VncConnectionPanelViewModel parent)
    {
        _parent = parent;
    }

    public async Task<ImageSource?> GetScreenshotAsync()
    {
        // This no-op await only keeps the async signature; the real waiting happens on the
        // dispatcher call below.
        await Task.CompletedTask;
        if (_parent.Status?.Type != PanelStatusType.Connected)
        {
            return null;
        }

        var vncView = _parent.ViewNullable?.VncControl;
        if (vncView == null)
        {
            return null;
        }

        // CaptureScreenshot runs on the thread that owns the control, because WPF controls can
        // only be used there.
        return await vncView.Dispatcher.InvokeAsync(() => vncView.CaptureScreenshot());
    }
}
