/*
 * Fills the file browser page's two combo boxes with localized labels mapped to the connection
 * type and to the FTP security protocol.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public partial class FileBrowserPageView : UserControl
{
    public FileBrowserPageView()
    {
        InitializeComponent();

        // Runs after InitializeComponent, which creates the named combo boxes. Each dictionary key
        // is a display label and must be unique, because a duplicate key makes the initializer
        // throw.
        TypeComboBox.ItemsSource = new Dictionary<string, FileBrowserType>
        {
            { Texts.FileBrowserPageView_Type_Ftp, FileBrowserType.Ftp },
            { Texts.FileBrowserPageView_Type_Ftps, FileBrowserType.Ftps },
            { Texts.FileBrowserPageView_Type_Sftp, FileBrowserType.Sftp }
        };

        SecurityProtocolComboBox.ItemsSource = new Dictionary<string, FtpSecurityProtocol>
        {
            { Texts.FileBrowserPageView_SecurityProtocol_Explicit, FtpSecurityProtocol.Explicit },
            { Texts.FileBrowserPageView_SecurityProtocol_Implicit, FtpSecurityProtocol.Implicit }
        };
    }
}
