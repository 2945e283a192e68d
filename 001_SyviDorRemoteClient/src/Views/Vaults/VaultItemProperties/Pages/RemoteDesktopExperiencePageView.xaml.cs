/*
 * Fills the network connection combo box with localized labels mapped to RdpNetworkConnectionType
 * values, from automatic detection through modem, broadband and satellite to WAN and LAN. The XAML
 * shows each Key and yields each Value.
 */
using System.Windows;
using System.Windows.Controls;

using DevExpress.Xpf.Core;

using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public partial class RemoteDesktopExperiencePageView
{
    public RemoteDesktopExperiencePageView()
    {
        // Called first, because NetworkConnectionTypeComboBox is assigned only by
        // InitializeComponent.
        InitializeComponent();

        // Labels are dictionary keys, so two identical localized texts would throw
        // ArgumentException while the page is built.
        this.NetworkConnectionTypeComboBox.ItemsSource = new Dictionary<string, RdpNetworkConnectionType>
        {
            { Texts.RemoteDesktopExperiencePageView_ConnectionType_Auto, RdpNetworkConnectionType.AutoDetect },
            { Texts.RemoteDesktopExperiencePageView_ConnectionType_Modem, RdpNetworkConnectionType.Modem },
            { Texts.RemoteDesktopExperiencePageView_ConnectionType_SlowBroadband, RdpNetworkConnectionType.BroadbandLow },
            { Texts.RemoteDesktopExperiencePageView_ConnectionType_Satellite, RdpNetworkConnectionType.Satellite },
            { Texts.RemoteDesktopExperiencePageView_ConnectionType_FastBroadband, RdpNetworkConnectionType.BroadbandHigh },
            { Texts.RemoteDesktopExperiencePageView_ConnectionType_WAN, RdpNetworkConnectionType.WAN },
            { Texts.RemoteDesktopExperiencePageView_ConnectionType_LAN, RdpNetworkConnectionType.LAN },
        };
    }
}
