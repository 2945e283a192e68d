/*
 * Code-behind for the website page view; it only loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public partial class WebsitePageView : UserControl
{
    public WebsitePageView()
    {
        InitializeComponent();
    }
}
