/*
 * Window that hosts another screen's content while it is shown fullscreen.
 */
namespace SyviDor.Remote.Client.Views.Fullscreen;

public partial class FullscreenView
{
    public FullscreenView()
    {
    }
}
