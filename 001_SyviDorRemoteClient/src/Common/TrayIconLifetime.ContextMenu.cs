using System.Windows.Controls;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Commands;

namespace SyviDor.Remote.Client.Common;

public partial class TrayIconLifetime
{
    /// <summary>
    /// Quit only until startup has finished; then About as well.
    /// </summary>
    private ContextMenu CreateContextMenu(bool withMoreActions)
    {
        var menu = new ContextMenu();
        if (withMoreActions)
            menu.Items.Add(MenuItem(Texts.TrayIcon_About, Resource.About, ShowAbout));
        menu.Items.Add(MenuItem(Texts.TrayIcon_Quit, Resource.Close, Shutdown));
        return menu;
    }

    private MenuItem MenuItem(string header, Resource icon, Func<Task> action) => new()
    {
        Header = header,
        Icon = new Image { Source = ResourcesHelper.GetImage(icon), Width = 16, Height = 16 },
        Command = _commandFactory.Create(action).HandleExceptions(),
    };
}
