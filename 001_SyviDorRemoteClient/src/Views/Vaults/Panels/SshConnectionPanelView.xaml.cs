using System.Windows.Controls;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Services;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;

public partial class SshConnectionPanelView : UserControl
{
}
