/*
 * Code-behind that fills the theme and language pickers with localized labels paired with their
 * option values, and gives the hosting window its minimum and default size.
 */
using SyviDor.Remote.Client.Options;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.Dialogs;
using System.Windows;
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Shell;

public partial class SettingsView : UserControl, IResizableWindow
{
    public SettingsView()
    {
        InitializeComponent();

        // Each entry pairs a display text with the enum value the combo box selects.
        ThemeComboBoxEdit.ItemsSource = new List<KeyValuePair<string, AppTheme>>
        {
            new (Texts.SettingsView_Theme_System, AppTheme.System),
            new (Texts.SettingsView_Theme_Light, AppTheme.Light),
            new (Texts.SettingsView_Theme_Dark, AppTheme.Dark),
        };

        LanguageComboBoxEdit.ItemsSource = new List<KeyValuePair<string, AppLanguage>>
        {
            new (Texts.SettingsView_Language_System, AppLanguage.System),
            new (Texts.SettingsView_Language_English, AppLanguage.English),
            new (Texts.SettingsView_Language_German, AppLanguage.German),
        };
    }

    public Size MinSize => new(600, 440);
    public Size DefaultSize => new(600, 500);
}
