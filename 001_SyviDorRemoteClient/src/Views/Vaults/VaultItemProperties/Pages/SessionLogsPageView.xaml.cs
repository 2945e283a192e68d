/*
 * Code-behind for the session history page; it only loads its XAML.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages
{
    public partial class SessionLogsPageView : UserControl
    {
        public SessionLogsPageView()
        {
            InitializeComponent();
        }
    }
}
