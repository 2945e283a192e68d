/*
 * Code-behind for the vault general properties page; it adds no behavior.
 */
using System.Windows.Controls;
using UserControl = System.Windows.Controls.UserControl;

namespace SyviDor.Remote.Client.Views.Vaults.VaultProperties.Pages;

public partial class VaultGeneralPageView : UserControl
{
    public VaultGeneralPageView()
    {
    }
}
