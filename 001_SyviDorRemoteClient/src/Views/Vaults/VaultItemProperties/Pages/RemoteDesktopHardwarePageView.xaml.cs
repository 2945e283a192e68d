/*
 * Fills the hardware page's three audio combo boxes with item sources that map localized display
 * labels to the values they stand for.
 */
using System.Windows.Controls;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public partial class RemoteDesktopHardwarePageView : UserControl
{
    public RemoteDesktopHardwarePageView()
    {
        InitializeComponent();

        // Each dictionary is keyed by display text and holds the setting as its value, so every
        // label carries its own value. Because the initializer assigns through the indexer, two
        // labels with identical text would leave only the later entry.
        AudioRedirectionComboBox.ItemsSource = new Dictionary<string, RdpAudioRedirection>
        {
            [Texts.RemoteDesktopHardwarePageView_Audio_PlayOnClient] = RdpAudioRedirection.PlayOnClient,
            [Texts.RemoteDesktopHardwarePageView_Audio_DoNotPlay] = RdpAudioRedirection.DoNotPlay,
            [Texts.RemoteDesktopHardwarePageView_Audio_PlayOnServer] = RdpAudioRedirection.PlayOnServer,
        };

        AudioQualityComboBox.ItemsSource = new Dictionary<string, RdpAudioQuality>
        {
            [Texts.RemoteDesktopHardwarePageView_Audio_Quality_Dynamic] = RdpAudioQuality.Dynamic,
            [Texts.RemoteDesktopHardwarePageView_Audio_Quality_Medium] = RdpAudioQuality.Medium,
            [Texts.RemoteDesktopHardwarePageView_Audio_Quality_High] = RdpAudioQuality.High,
        };

        AudioCaptureRedirectionComboBox.ItemsSource = new Dictionary<string, bool>
        {
            [Texts.RemoteDesktopHardwarePageView_Audio_Capture_Enable] = true,
            [Texts.RemoteDesktopHardwarePageView_Audio_Capture_Disable] = false,
        };
    }
}
