/*
 * Holds the extra connection settings of an RDP vault item for the properties dialog: reconnect,
 * bandwidth detection, compression, console session, keep-alive and server authentication level.
 * OnInitializeAsync reads them from the item and fills gaps with RdpHelper defaults. OnSaveAsync
 * writes all of them into an UpdateVaultItem.
 */
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Views.Vaults.Panels;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public class RemoteDesktopExtraPageViewModel : PropertiesPageViewModel
{
	public RemoteDesktopExtraPageViewModel()
	{
		DisplayName = Texts.RemoteDesktopExtraPageView_Title;
		Glyph = ResourcesHelper.GetImage(Resource.Extra);
		Indent = 1;
	}

	public bool AutoReconnect
	{
		get => GetValue<bool>();
		set => SetValue(value);
	}

	public bool AutoDetectBandwidth
	{
		get => GetValue<bool>();
		set => SetValue(value);
	}

	public bool Compression
	{
		get => GetValue<bool>();
		set => SetValue(value);
	}

	public bool ConnectToConsole
	{
		get => GetValue<bool>();
		set => SetValue(value);
	}

	/// <summary>
	/// Nullable, unlike the other settings here, because it is copied from the item with no
	/// default, so an empty value stays null through load and save.
	/// </summary>
	public int? ConnectionKeepAliveIntervalInSeconds
	{
		get => GetValue<int?>();
		set => SetValue(value);
	}

	public bool KeepAlive
	{
		get => GetValue<bool>();
		set => SetValue(value);
	}

	public RdpKeepAliveMode KeepAliveMode
	{
		get => GetValue<RdpKeepAliveMode>();
		set => SetValue(value);
	}

	/// <summary>
	/// Held as a plain int, so on load a missing value becomes
	/// RdpHelper.Defaults.KeepAliveInterval.
	/// </summary>
	public int KeepAliveIntervalInSeconds
	{
		get => GetValue<int>();
		set => SetValue(value);
	}

	public RdpAuthenticationLevel AuthenticationLevel
	{
		get => GetValue<RdpAuthenticationLevel>();
		set => SetValue(value);
	}

	protected override Task OnInitializeAsync()
	{
		VaultItemRdp vaultItemRdp = (VaultItemRdp)ParentVaultItemPropertiesViewModel.VaultItem;

		// ??= stores the default in the item itself when the setting was null, so after loading,
		// the item no longer holds nulls for these fields.
		AutoReconnect = vaultItemRdp.AutoReconnect ??= RdpHelper.Defaults.AutoReconnect;
		AutoDetectBandwidth = vaultItemRdp.AutoDetectBandwidth ??= RdpHelper.Defaults.AutoDetectBandwidth;
		Compression = vaultItemRdp.Compression ??= RdpHelper.Defaults.Compression;
		// Uses ?? rather than ??=, so the default fills only this page's property and the item's
		// own field stays null.
		ConnectToConsole = vaultItemRdp.ConnectToConsole ?? RdpHelper.Defaults.ConnectToConsole;

		// Copied as is, null included, with no default applied.
		ConnectionKeepAliveIntervalInSeconds = vaultItemRdp.ConnectionKeepAliveIntervalInSeconds;

		KeepAlive = vaultItemRdp.KeepAlive ??= RdpHelper.Defaults.KeepAlive;
		KeepAliveMode = vaultItemRdp.KeepAliveMode ??= RdpHelper.Defaults.KeepAliveMode;
		KeepAliveIntervalInSeconds = vaultItemRdp.KeepAliveIntervalInSeconds ??= RdpHelper.Defaults.KeepAliveInterval;
		AuthenticationLevel = vaultItemRdp.AuthenticationLevel ??= RdpHelper.Defaults.AuthenticationLevel;

		return Task.CompletedTask;
	}

	public override Task OnSaveAsync(UpdateVaultItem updateVaultItem)
	{
		// All nine fields are sent with HasValue true, so each save sends every setting on this
		// page. For ConnectionKeepAliveIntervalInSeconds this can mean HasValue true with a null
		// Value.
		updateVaultItem.NewAutoReconnect = new BooleanNullableUpdateValue { HasValue = true, Value = AutoReconnect };
		updateVaultItem.NewAutoDetectBandwidth = new BooleanNullableUpdateValue { HasValue = true, Value = AutoDetectBandwidth };
		updateVaultItem.NewCompression = new BooleanNullableUpdateValue { HasValue = true, Value = Compression };
		updateVaultItem.NewConnectToConsole = new BooleanNullableUpdateValue { HasValue = true, Value = ConnectToConsole };
		updateVaultItem.NewConnectionKeepAliveIntervalInSeconds = new Int32NullableUpdateValue { HasValue = true, Value = ConnectionKeepAliveIntervalInSeconds };
		updateVaultItem.NewKeepAlive = new BooleanNullableUpdateValue { HasValue = true, Value = KeepAlive };
		updateVaultItem.NewKeepAliveMode = new RdpKeepAliveModeNullableUpdateValue { HasValue = true, Value = KeepAliveMode };
		updateVaultItem.NewKeepAliveIntervalInSeconds = new Int32NullableUpdateValue { HasValue = true, Value = KeepAliveIntervalInSeconds };
		updateVaultItem.NewAuthenticationLevel = new RdpAuthenticationLevelNullableUpdateValue { HasValue = true, Value = AuthenticationLevel };

		return Task.CompletedTask;
	}
}
