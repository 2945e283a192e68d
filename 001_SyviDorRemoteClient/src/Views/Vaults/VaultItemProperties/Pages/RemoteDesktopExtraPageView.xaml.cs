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
/// Interaction logic for RemoteDesktopExtraPageView.
/// </summary>
public partial class RemoteDesktopExtraPageView : UserControl
{
	public RemoteDesktopExtraPageView()
	{
		InitializeComponent();

		// Each entry pairs a localized label with the enum value it stands for. The indexer
		// initializer overwrites a repeated key, so two labels translated alike would leave only
		// one choice.
		KeepAliveComboBox.ItemsSource = new Dictionary<string, RdpKeepAliveMode>
		{
			[Texts.RemoteDesktopExtraPageView_KeepAlive_Mode_MouseJiggle] = RdpKeepAliveMode.MouseJiggle,
			[Texts.RemoteDesktopExtraPageView_KeepAlive_Mode_KeyInput] = RdpKeepAliveMode.KeyInput,
		};

		AuthenticationLevelComboBox.ItemsSource = new Dictionary<string, RdpAuthenticationLevel>
		{
			[Texts.RemoteDesktopExtraPageView_AuthenticationLevel_NoAuth] = RdpAuthenticationLevel.NoAuthenticationOfServer,
			[Texts.RemoteDesktopExtraPageView_AuthenticationLevel_Required] = RdpAuthenticationLevel.ServerAuthenticationRequired,
			[Texts.RemoteDesktopExtraPageView_AuthenticationLevel_Prompt] = RdpAuthenticationLevel.PromptIfAuthenticationFails,
		};
	}
}
