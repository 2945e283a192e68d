/*
 * Renders a connected file-browser panel's WPF view into a RenderTargetBitmap of
 * IScreenshotProvider.ScreenshotSize. All of the work runs on the view's dispatcher, and the
 * bitmap is rendered at the monitor's actual DPI.
 */
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Views.Vaults.Panels;

using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SyviDor.Remote.Client.Views.Vaults;

public class FileBrowserScreenshotProvider : IScreenshotProvider
{
    private readonly FileBrowserConnectionPanelViewModel _parent;

    public FileBrowserScreenshotProvider(FileBrowserConnectionPanelViewModel parent)
    {
        _parent = parent;
    }

    public async Task<ImageSource?> GetScreenshotAsync()
    {
        if (_parent.Status?.Type != PanelStatusType.Connected)
        {
            return null;
        }

        // RenderTargetBitmap and the visual tree may only be used on the thread that owns the
        // view, so the capture is marshalled there and awaited.
        return await _parent.View.Dispatcher.InvokeAsync(() =>
        {
            // A view that is unloaded or hidden has no current layout to render, so no image is
            // produced.
            if (!_parent.View.IsLoaded || !_parent.View.IsVisible)
            {
                return null;
            }

            var w = (int)IScreenshotProvider.ScreenshotSize.Width;
            var h = (int)IScreenshotProvider.ScreenshotSize.Height;

            if (w == 0 || h == 0)
            {
                return null;
            }

            var dpi = PresentationSource.FromVisual(_parent.View);
            var matrix = dpi?.CompositionTarget?.TransformToDevice;

            // The device transform gives the DPI scale; for example, M11 of 1.25 at 125% scaling
            // yields 120 DPI. When the view has no presentation source, the fallback is 96.
            var dpiW = 96.0 * (matrix?.M11 ?? 1.0);
            var dpiH = 96.0 * (matrix?.M22 ?? 1.0);

            var bitmap = new RenderTargetBitmap(w, h, dpiW, dpiH, PixelFormats.Pbgra32);
            // Render draws the view from its own origin without scaling it to fit, so only the
            // part of the view that falls inside the w by h pixel area appears.
            bitmap.Render(_parent.View);
            return bitmap;
        });
    }
}
