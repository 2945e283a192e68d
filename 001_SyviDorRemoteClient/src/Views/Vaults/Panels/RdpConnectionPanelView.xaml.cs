using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;

public partial class RdpConnectionPanelView : System.Windows.Controls.UserControl
{
}
