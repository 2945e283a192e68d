/*
 * Code-behind for the custom RDP credentials view; it holds no logic.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public partial class CustomRdpCredentialsView : UserControl
{
    public CustomRdpCredentialsView()
    {
    }
}
