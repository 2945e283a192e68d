#pragma warning disable CA1416

using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.LayoutControl;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

/// <summary>
/// Interaction logic for RemoteDesktopGatewayPageView.
/// </summary>
public partial class RemoteDesktopGatewayPageView : UserControl
{
	public RemoteDesktopGatewayPageView()
	{
		InitializeComponent();

		// Values are typed as nullable enums, though every entry here holds a value. As with any
		// indexer initializer, a repeated label overwrites the earlier entry rather than throwing.
		GatewayUsageComboBox.ItemsSource = new Dictionary<string, RdpGatewayUsage?>
		{
			[Texts.RemoteDesktopGatewayPageView_GatewayUsage_Never] = RdpGatewayUsage.Never,
			[Texts.RemoteDesktopGatewayPageView_GatewayUsage_AlwaysUseSpecifiedGateway] = RdpGatewayUsage.AlwaysUseSpecifiedGateway,
			[Texts.RemoteDesktopGatewayPageView_GatewayUsage_DetectAutomatically] = RdpGatewayUsage.DetectAutomatically,
		};

		// Offers four credential sources, each keyed by its localized label.
		GatewayCredentialSourceComboBox.ItemsSource = new Dictionary<string, RdpGatewayCredentialSource?>
		{
			[Texts.RemoteDesktopGatewayPageView_GatewayCredentialSource_UsernameAndPassword] = RdpGatewayCredentialSource.UsernameAndPassword,
			[Texts.RemoteDesktopGatewayPageView_GatewayCredentialSource_SmartCard] = RdpGatewayCredentialSource.SmartCard,
			[Texts.RemoteDesktopGatewayPageView_GatewayCredentialSource_ChooseLater] = RdpGatewayCredentialSource.ChooseLater,
			[Texts.RemoteDesktopGatewayPageView_GatewayCredentialSource_AccessToken] = RdpGatewayCredentialSource.AccessToken,
		};
	}
}
