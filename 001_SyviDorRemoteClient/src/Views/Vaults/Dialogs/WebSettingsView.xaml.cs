/*
 * Code-behind that only loads the XAML for the web settings dialog.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public partial class WebSettingsView : UserControl
{
    public WebSettingsView()
    {
        InitializeComponent();
    }
}
