using System.Windows.Controls;
using SyviDor.Remote.Client.Components.Ssh;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Internal.Generated.Models.ModuleVault;
using SyviDor.Remote.Client.Internal.Generated.Models.ModuleVault.Items;
using SyviDor.Remote.Client.Models;
using SyviDor.Remote.Client.Services;
using SyviDor.Remote.Client.Services.Databases;
using SyviDor.Remote.Client.Services.Interfaces;
using SyviDor.Remote.Client.Views.Pickers;
using SyviDor.Remote.Client.Views.Vaults.Panels.ConnectionEdit;
using SyviDor.Remote.Client.Views.Vaults.Panels.SessionEdit;
using SyviDor.Remote.Client.Views.Windows;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;

public partial class SshConnectionPanelView : UserControl
{
}
