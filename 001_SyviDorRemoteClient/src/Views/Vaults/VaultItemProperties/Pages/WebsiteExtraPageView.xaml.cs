/*
 * Fills the two combo boxes of the website extra-options page with pairs of localized caption and
 * enum value. This runs in the constructor after InitializeComponent has created the named
 * controls.
 */
using System.Windows.Controls;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public partial class WebsiteExtraPageView : UserControl
{
    public WebsiteExtraPageView()
    {
        InitializeComponent();
        
        // Each item is a KeyValuePair of caption and WebSessionMode. The captions are dictionary
        // keys, so two localized texts that came out equal would make the initializer throw
        // ArgumentException.
        WebSessionModeComboBox.ItemsSource = new Dictionary<string, WebSessionMode>
        {
            { Texts.WebsiteExtraPageView_WebSessionMode_ShareWithinFolder, WebSessionMode.ShareWithinFolder },
            {
                Texts.WebsiteExtraPageView_WebSessionMode_ShareWithinConnection,
                WebSessionMode.ShareWithinConnection
            },
            { Texts.WebsiteExtraPageView_WebSessionMode_CreateNew, WebSessionMode.CreateNew },
            {
                Texts.WebsiteExtraPageView_WebSessionMode_ShareWithinGroupFolder,
                WebSessionMode.ShareWithinGroupFolder
            },
            { Texts.WebsiteExtraPageView_WebSessionMode_PersistedConnection, WebSessionMode.PersistedConnection }
        };

        // The one-time-code behavior list follows the same caption-to-value scheme and the same
        // unique-caption rule.
        TOTPBehaviorComboBox.ItemsSource = new Dictionary<string, TOTPBehavior>
        {
            { Texts.WebsiteExtraPageView_TOTPBehavior_Standard, TOTPBehavior.Standard },
            { Texts.WebsiteExtraPageView_TOTPBehavior_AppendToPassword, TOTPBehavior.AppendToPassword }
        };
    }
}
