/*
 * Gives a group panel the thumbnail of whichever panel inside it is active, by passing the call on
 * to that panel's screenshot provider. Returns null when no panel is active or the active panel
 * has no provider.
 */
using SyviDor.Remote.Client.Views.Vaults.Panels;

using System.Threading.Tasks;
using System.Windows.Media;

namespace SyviDor.Remote.Client.Views.Vaults;

public class GroupPanelScreenshotProvider : IScreenshotProvider
{
    private readonly GroupPanelViewModel _parent;

    public GroupPanelScreenshotProvider(GroupPanelViewModel parent)
    {
        _parent = parent;
    }

    public async Task<ImageSource?> GetScreenshotAsync()
    {
        if (_parent.Panels.ActiveItem?.ScreenshotProvider == null)
        {
            return null;
        }

        return await _parent.Panels.ActiveItem.ScreenshotProvider.GetScreenshotAsync();
    }
}
