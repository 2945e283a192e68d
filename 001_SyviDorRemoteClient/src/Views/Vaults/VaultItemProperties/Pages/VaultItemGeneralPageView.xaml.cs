using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public partial class VaultItemGeneralPageView : UserControl
{
}
