using System.Collections.Concurrent;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SyviDor.Remote.Client.Resources;

/// <summary>
/// Loads the image of a Resource from Resources/Images/&lt;name&gt;.png in the application, once.
/// </summary>
public static class ResourcesHelper
{
    private static readonly ConcurrentDictionary<Resource, ImageSource> Images = new();

    public static ImageSource GetImage(this Resource resource) => Images.GetOrAdd(resource, r =>
    {
        var image = new BitmapImage(new Uri($"pack://application:,,,/Resources/Images/{r}.png"));
        image.Freeze();
        return image;
    });
}
