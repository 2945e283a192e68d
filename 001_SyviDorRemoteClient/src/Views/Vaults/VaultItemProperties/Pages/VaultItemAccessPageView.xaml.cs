using SyviDor.Remote.Client.ViewComponents;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public partial class VaultItemAccessPageView
{
}
