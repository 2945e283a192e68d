using System.Windows;
using System.Windows.Media;

namespace SyviDor.Remote.Client.Views.Vaults;

/// <summary>
/// Takes a thumbnail of a panel for the dashboard; null when there is nothing to show.
/// </summary>
public interface IScreenshotProvider
{
    static Size ScreenshotSize { get; } = new(320, 180);

    Task<ImageSource?> GetScreenshotAsync();
}
