/*
 * Maps a remote desktop vault item's display settings to four bindable properties and back.
 * Initialization casts the parent's item to VaultItemRdp, fills any missing values from RdpHelper
 * defaults and folds the auto-scaling flag and the scaling level into one number. Save splits that
 * number again and writes every field as an update flagged HasValue.
 */
using System.Windows;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Themes.Controls;
using SyviDor.Remote.Client.Views.Vaults.Panels;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public class RemoteDesktopDisplayPageViewModel : PropertiesPageViewModel
{
    public RemoteDesktopDisplayPageViewModel()
    {
        this.DisplayName = Texts.RemoteDesktopDisplayPageView_Title;
        this.Indent = 1;
        this.Glyph = ResourcesHelper.GetImage(Resource.Display);
    }

    public RdpResizeBehavior? ResizeBehavior
    {
        get => this.GetValue<RdpResizeBehavior?>(nameof(ResizeBehavior));
        set => this.SetValue(value, nameof(ResizeBehavior));
    }

    /// <summary>
    /// Null means no fixed resolution. It is null whenever either stored dimension is missing.
    /// </summary>
    public Size? Resolution
    {
        get => this.GetValue<Size?>(nameof(Resolution));
        set => this.SetValue(value, nameof(Resolution));
    }

    /// <summary>
    /// Zero means automatic scaling, and any positive value is a percentage level.
    /// </summary>
    public int InitialScalingLevel
    {
        get => this.GetValue<int>(nameof(InitialScalingLevel));
        set => this.SetValue(value, nameof(InitialScalingLevel));
    }

    public RdpColorDepth ColorDepth
    {
        get => this.GetValue<RdpColorDepth>(nameof(ColorDepth));
        set => this.SetValue(value, nameof(ColorDepth));
    }

    /// <summary>
    /// Requires the parent's VaultItem to be a VaultItemRdp, otherwise the cast throws.
    /// </summary>
    protected override Task OnInitializeAsync()
    {
        var item = (VaultItemRdp)this.ParentVaultItemPropertiesViewModel.VaultItem;

        this.ResizeBehavior = item.ResizeBehavior ?? RdpHelper.Defaults.ResizeBehavior;

        this.Resolution = item.DesktopWidth != null && item.DesktopHeight != null
            ? new Size(item.DesktopWidth.Value, item.DesktopHeight.Value)
            : null;

        // ?? binds tighter than ?:, so the condition is (AutoScaling ?? default). When it is true
        // the result is 0, otherwise the stored level or its default. For example, AutoScaling
        // false with level 150 gives 150, and AutoScaling true gives 0 whatever the level.
        this.InitialScalingLevel = item.AutoScaling ?? RdpHelper.Defaults.AutoScaling ? 0 : item.InitialScalingLevel ?? RdpHelper.Defaults.InitialScalingLevel;

        this.ColorDepth = item.ColorDepth ?? RdpHelper.Defaults.ColorDepth;

        return Task.CompletedTask;
    }

    public override Task OnSaveAsync(UpdateVaultItem updateVaultItem)
    {
        updateVaultItem.NewResizeBehavior = new RdpResizeBehaviorNullableUpdateValue { HasValue = true, Value = this.ResizeBehavior };
        // A null Resolution writes null to both width and height.
        updateVaultItem.NewDesktopWidth = new Int32NullableUpdateValue { HasValue = true, Value = (int?)this.Resolution?.Width };
        updateVaultItem.NewDesktopHeight = new Int32NullableUpdateValue { HasValue = true, Value = (int?)this.Resolution?.Height };
        // Reverses the load: 0 becomes AutoScaling true with a null level, and 125 becomes
        // AutoScaling false with level 125, so a reload gives back the same number.
        updateVaultItem.NewAutoScaling = new BooleanNullableUpdateValue { HasValue = true, Value = this.InitialScalingLevel == 0 };
        updateVaultItem.NewInitialScalingLevel = new Int32NullableUpdateValue { HasValue = true, Value = this.InitialScalingLevel > 0 ? this.InitialScalingLevel : null };
        updateVaultItem.NewColorDepth = new RdpColorDepthNullableUpdateValue { HasValue = true, Value = this.ColorDepth };

        return Task.CompletedTask;
    }
}
