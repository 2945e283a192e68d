using System.Windows.Controls;
using UserControl = System.Windows.Controls.UserControl;

namespace SyviDor.Remote.Client.Views.Vaults.VaultProperties.Pages;

public partial class VaultAccessPageView : UserControl;
