/*
 * Code-behind for the action log grid; it only loads the XAML and reports an 800 by 600 minimum
 * size through IResizableWindow.
 */
using System.Windows;
using System.Windows.Controls;
using SyviDor.Remote.Client.Services.Dialogs;

namespace SyviDor.Remote.Client.Views.ActionLogs;

/// <summary>
/// View for querying and exporting the action logs.
/// </summary>
public partial class ActionLogsView : IResizableWindow
{
    public Size MinSize => new(width: 800, height: 600);

    public ActionLogsView()
    {
        InitializeComponent();
    }
}
