/*
 * Fills the display page's four combo boxes with label-to-value dictionaries. The XAML shows each
 * Key and binds each selected Value to the view model's ResizeBehavior, Resolution,
 * InitialScalingLevel and ColorDepth.
 */
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;

using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;

using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Views.Vaults.Panels;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public partial class RemoteDesktopDisplayPageView
{
    public RemoteDesktopDisplayPageView()
    {
        // Must come first, because the named combo boxes are assigned only by InitializeComponent
        // and would be null before it.
        InitializeComponent();

        // Dictionary keys are the visible labels, so each must be unique; two localized texts with
        // the same wording would throw ArgumentException while the page is built. The automatic
        // option maps to SmartReconnect.
        this.ResizeBehaviorComboBox.ItemsSource = new Dictionary<string, RdpResizeBehavior>
        {
            { Texts.RemoteDesktopDisplayPageView_ResizeBehavior_Auto, RdpResizeBehavior.SmartReconnect },
            { Texts.RemoteDesktopDisplayPageView_ResizeBehavior_Scrollbars, RdpResizeBehavior.ScrollBars },
            { Texts.RemoteDesktopDisplayPageView_ResizeBehavior_Stretch, RdpResizeBehavior.Stretch },
        };

        // Values are WPF Size structs that match the view model's Size? property, which casts
        // Width and Height to int on save; for example, 1366 x 768 is stored as 1366 and 768.
        this.ResolutionComboBox.ItemsSource = new Dictionary<string, Size>
        {
            { "640 x 480", new Size(640, 480) },
            { "800 x 600", new Size(800, 600) },
            { "1024 x 768", new Size(1024, 768) },
            { "1280 x 720", new Size(1280, 720) },
            { "1280 x 768", new Size(1280, 768) },
            { "1280 x 800", new Size(1280, 800) },
            { "1280 x 1024", new Size(1280, 1024) },
            { "1366 x 768", new Size(1366, 768) },
            { "1440 x 900", new Size(1440, 900) },
            { "1400 x 1050", new Size(1400, 1050) },
            { "1680 x 1050", new Size(1680, 1050) },
            { "1920 x 1080", new Size(1920, 1080) },
        };

        // Zero stands for automatic scaling. The view model saves 0 as AutoScaling true with no
        // level, and any other entry, such as 150, as AutoScaling false with level 150.
        this.ScaleComboBox.ItemsSource = new Dictionary<string, int>
        {
            { Texts.RemoteDesktopDisplayPageView_Scale_Auto, 0 },
            { "100 %", 100 },
            { "125 %", 125 },
            { "150 %", 150 },
            { "175 %", 175 },
            { "200 %", 200 },
            { "250 %", 250 },
            { "300 %", 300 },
            { "350 %", 350 },
            { "400 %", 400 },
            { "450 %", 450 },
            { "500 %", 500 },
        };

        // Only the 32-bit label is built with a localized suffix; the other labels are fixed text.
        this.ColorDepthComboBox.ItemsSource = new Dictionary<string, RdpColorDepth>
        {
            { "8 Bit", RdpColorDepth.ColorDepth8Bpp },
            { "15 Bit", RdpColorDepth.ColorDepth15Bpp },
            { "16 Bit", RdpColorDepth.ColorDepth16Bpp },
            { "24 Bit", RdpColorDepth.ColorDepth24Bpp },
            { $"32 Bit {Texts.RemoteDesktopDisplayPageView_Colors_BestQuality}", RdpColorDepth.ColorDepth32Bpp },
        };
    }
}
