/*
 * Captures the active tab of a connected website panel with WebView2's CapturePreviewAsync,
 * writing a PNG into a pooled stream and decoding it into a BitmapFrame. Returns null when the
 * panel is not connected or the tab's WebView cannot be used.
 */
using Microsoft.Web.WebView2.Core;

using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Views.Vaults.Panels;

using System.Threading.Tasks;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SyviDor.Remote.Client.Views.Vaults;

public class WebsiteScreenshotProvider : IScreenshotProvider
{
    private readonly WebsiteConnectionPanelViewModel _parent;

    public WebsiteScreenshotProvider(WebsiteConnectionPanelViewModel parent)
    {
        _parent = parent;
    }

    public async Task<ImageSource?> GetScreenshotAsync()
    {
        if (_parent.Status?.Type != PanelStatusType.Connected)
        {
            return null;
        }

        // Only the active tab is captured; background tabs are ignored.
        var webView = _parent.Tabs.ActiveItem?.ViewNullable?.WebView;

        // CoreWebView2 stays null until the WebView2 control has finished initializing, so a tab
        // that is still starting up gives no thumbnail.
        if (webView == null || webView.IsDisposed || webView.CoreWebView2 == null)
        {
            return null;
        }

        var stream = StreamHelper.GetRecyclableStream();

        await using var _ = stream;

        await webView.CoreWebView2.CapturePreviewAsync(CoreWebView2CapturePreviewImageFormat.Png, stream);

        stream.Position = 0;

        // OnLoad decodes everything immediately, because the stream is disposed as soon as this
        // method returns.
        return BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
    }
}
