/*
 * Captures a connected SSH terminal by saving the Rebex terminal control as a PNG into a pooled
 * memory stream and decoding that into a WPF BitmapFrame. Returns null when the panel is not
 * connected.
 */
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Views.Vaults.Panels;

using System.Threading.Tasks;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SyviDor.Remote.Client.Views.Vaults;

public class SshScreenshotProvider : IScreenshotProvider
{
    private readonly SshConnectionPanelViewModel _parent;
    public SshScreenshotProvider(SshConnectionPanelViewModel parent)
    {
        _parent = parent;
    }

    public async Task<ImageSource?> GetScreenshotAsync()
    {
        if (_parent.Status?.Type != PanelStatusType.Connected)
        {
            return null;
        }

        var image = StreamHelper.GetRecyclableStream();

        await using var _ = image;

        _parent.ViewNullable?.TerminalControl?.Save(image, Rebex.TerminalEmulation.TerminalImageFormat.Png);
        image.Position = 0;

        // BitmapCacheOption.OnLoad makes the decoder read all the data now, so the frame stays
        // valid after the stream is disposed when the method returns.
        var imageSource = BitmapFrame.Create(image,
            BitmapCreateOptions.None,
            BitmapCacheOption.OnLoad);

        return imageSource;
    }
}
