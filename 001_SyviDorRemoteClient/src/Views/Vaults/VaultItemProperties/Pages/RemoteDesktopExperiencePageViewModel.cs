/*
 * Holds the remote desktop experience settings of an RDP vault item while its properties dialog is
 * open, as bindable properties stored through GetValue and SetValue. OnInitializeAsync copies each
 * setting from the item and fills any missing one with an RdpHelper default. OnSaveAsync writes
 * every setting into an UpdateVaultItem. Changing the network connection type applies a preset to
 * six of the visual flags, so picking a slower link turns most of them off in one step.
 */
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Views.Vaults.Panels;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public class RemoteDesktopExperiencePageViewModel : PropertiesPageViewModel
{
	/// <summary>
	/// Sets the page title and icon from resources, with Indent 1 as on the extra page.
	/// </summary>
	public RemoteDesktopExperiencePageViewModel()
	{
		DisplayName = Texts.RemoteDesktopExperiencePageView_Title;
		Glyph = ResourcesHelper.GetImage(Resource.Performance);
		Indent = 1;
	}
	public RdpNetworkConnectionType NetworkConnectionType
	{
		get => GetValue<RdpNetworkConnectionType>();
		set
		{
			// The preset runs only when SetValue returns true, so an assignment it treats as
			// unchanged keeps flags the user edited by hand.
			if (SetValue(value))
			{
				// Modem turns off all six flags, and BroadbandLow differs only by keeping
				// VisualStyles. Satellite, BroadbandHigh and WAN also keep DesktopComposition,
				// while LAN and AutoDetect turn all six on. BitmapCaching is never touched, and a
				// value not listed here leaves the flags as they are.
				switch (NetworkConnectionType)
				{
					case RdpNetworkConnectionType.Modem:
						Wallpaper = false;
						FontSmoothing = false;
						DesktopComposition = false;
						FullWindowDrag = false;
						MenuAnimations = false;
						VisualStyles = false;
						break;

					case RdpNetworkConnectionType.BroadbandLow:
						Wallpaper = false;
						FontSmoothing = false;
						DesktopComposition = false;
						FullWindowDrag = false;
						MenuAnimations = false;
						VisualStyles = true;
						break;

					case RdpNetworkConnectionType.Satellite: case RdpNetworkConnectionType.BroadbandHigh:
					case RdpNetworkConnectionType.WAN:
						Wallpaper = false;
						FontSmoothing = false;
						DesktopComposition = true;
						FullWindowDrag = false;
						MenuAnimations = false;
						VisualStyles = true;
						break;

					case RdpNetworkConnectionType.LAN:
					case RdpNetworkConnectionType.AutoDetect:
						Wallpaper = true;
						FontSmoothing = true;
						DesktopComposition = true;
						FullWindowDrag = true;
						MenuAnimations = true;
						VisualStyles = true;
						break;
				}
			}
		}
	}

	public bool Wallpaper
	{
		get => GetValue<bool>();
		set => SetValue(value);
	}

	public bool FontSmoothing
	{
		get => GetValue<bool>();
		set => SetValue(value);
	}

	public bool DesktopComposition
	{
		get => GetValue<bool>();
		set => SetValue(value);
	}

	public bool FullWindowDrag
	{
		get => GetValue<bool>();
		set => SetValue(value);
	}

	public bool MenuAnimations
	{
		get => GetValue<bool>();
		set => SetValue(value);
	}

	public bool VisualStyles
	{
		get => GetValue<bool>();
		set => SetValue(value);
	}

	public bool BitmapCaching
	{
		get => GetValue<bool>();
		set => SetValue(value);
	}

	protected override Task OnInitializeAsync()
	{
		VaultItemRdp vaultItemRdp = (VaultItemRdp)ParentVaultItemPropertiesViewModel.VaultItem;

		// NetworkConnectionType is assigned first because its setter overwrites six flags. The
		// lines after it then restore the item's own stored flags, so saved values win over the
		// preset. The ??= also writes the default back into the item when it had none.
		NetworkConnectionType = vaultItemRdp.NetworkConnectionType ??= RdpHelper.Defaults.NetworkConnectionType;
		Wallpaper = vaultItemRdp.Wallpaper ??= RdpHelper.Defaults.Wallpaper;
		FontSmoothing = vaultItemRdp.FontSmoothing ??= RdpHelper.Defaults.FontSmoothing;
		DesktopComposition = vaultItemRdp.DesktopComposition ??= RdpHelper.Defaults.DesktopComposition;
		FullWindowDrag = vaultItemRdp.FullWindowDrag ??= RdpHelper.Defaults.FullWindowDrag;
		MenuAnimations = vaultItemRdp.MenuAnimations ??= RdpHelper.Defaults.MenuAnimations;
		VisualStyles = vaultItemRdp.VisualStyles ??= RdpHelper.Defaults.VisualStyles;
		BitmapCaching = vaultItemRdp.BitmapCaching ??= RdpHelper.Defaults.BitmapCaching;

		return Task.CompletedTask;
	}

	public override Task OnSaveAsync(UpdateVaultItem updateVaultItem)
	{
		// Every field is sent with HasValue true, so saving this page sends all eight settings,
		// even those the user left alone.
		updateVaultItem.NewNetworkConnectionType = new RdpNetworkConnectionTypeNullableUpdateValue { HasValue = true, Value = NetworkConnectionType };
		updateVaultItem.NewWallpaper = new BooleanNullableUpdateValue { HasValue = true, Value = Wallpaper };
		updateVaultItem.NewFontSmoothing = new BooleanNullableUpdateValue { HasValue = true, Value = FontSmoothing };
		updateVaultItem.NewDesktopComposition = new BooleanNullableUpdateValue { HasValue = true, Value = DesktopComposition };
		updateVaultItem.NewFullWindowDrag = new BooleanNullableUpdateValue { HasValue = true, Value = FullWindowDrag };
		updateVaultItem.NewMenuAnimations = new BooleanNullableUpdateValue { HasValue = true, Value = MenuAnimations };
		updateVaultItem.NewVisualStyles = new BooleanNullableUpdateValue { HasValue = true, Value = VisualStyles };
		updateVaultItem.NewBitmapCaching = new BooleanNullableUpdateValue { HasValue = true, Value = BitmapCaching };


		return Task.CompletedTask;
	}
}
