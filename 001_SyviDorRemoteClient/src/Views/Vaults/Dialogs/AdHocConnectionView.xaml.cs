/*
 * Sets up the ad-hoc connection dialog's view. After the XAML loads, it fills the connection-type,
 * file-browser-protocol and FTPS-security-mode combo boxes with dictionaries that map display text
 * to enum values.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public partial class AdHocConnectionView : UserControl
{
    public AdHocConnectionView()
    {
        InitializeComponent();

        // Keys are the labels the user sees and values are what gets selected. Entries are added
        // through the indexer, so if two types had identical localized text, the later entry would
        // silently replace the earlier one instead of throwing.
        TypeComboBox.ItemsSource = new Dictionary<string, VaultItemType>
        {
            [Texts.CreateVaultItemView_Type_Rdp] = VaultItemType.Rdp,
            [Texts.CreateVaultItemView_Type_Ssh] = VaultItemType.Ssh,
            [Texts.CreateVaultItemView_Type_Vnc] = VaultItemType.Vnc,
            [Texts.CreateVaultItemView_Type_Website] = VaultItemType.Website,
            [Texts.CreateVaultItemView_Type_TeamViewer] = VaultItemType.TeamViewer,
            [Texts.CreateVaultItemView_Type_Supremo] = VaultItemType.Supremo,
            [Texts.CreateVaultItemView_Type_FileBrowser] = VaultItemType.FileBrowser
        };

        // Protocol and security-mode labels are fixed text rather than localized resources, so they
        // read the same in every language.
        FileBrowserTypeComboBox.ItemsSource = new Dictionary<string, FileBrowserType>
        { 
            ["FTP"] = FileBrowserType.Ftp,
            ["FTPS"] = FileBrowserType.Ftps,
            ["SFTP"] = FileBrowserType.Sftp
        };

        FtpsSecurityModeComboBox.ItemsSource = new Dictionary<string, FtpSecurityProtocol>
        {
            ["Explicit TLS/SSL"] = FtpSecurityProtocol.Explicit,
            ["Implicit TLS/SSL"] = FtpSecurityProtocol.Implicit
        };
    }
}
