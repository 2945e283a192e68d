/*
 * Edits a vault folder's remote desktop gateway settings. The view fills two combo boxes that map
 * localized labels to gateway usage and credential source values. The view model loads each field
 * from the parent folder's gateway when it initializes, falling back to RdpHelper defaults when a
 * value is missing, and picks out the current user's personal credential. Saving reads those same
 * properties, so initialization must run before OnSaveAsync. OnSaveAsync then writes every field
 * into the folder update, replacing the whole gateway.
 */
#nullable enable
#pragma warning disable CS1591

using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Themes.Controls;
using SyviDor.Remote.Client.Views.Vaults.Panels;

namespace SyviDor.Remote.Client.Views.Vaults.VaultFolderProperties.Pages;
public partial class VaultFolderRdpGatewayPageView : UserControl
{
	public VaultFolderRdpGatewayPageView()
	{
		InitializeComponent();
		// Entries are added through the indexer, so two labels with identical localized text would
		// not throw: the later entry silently replaces the earlier one, and the box would show one
		// option fewer.
		GatewayUsageComboBox.ItemsSource = new Dictionary<string, RdpGatewayUsage?>
		{
			[Texts.VaultFolderRdpGatewayPageView_GatewayUsage_Never] = RdpGatewayUsage.Never,
			[Texts.VaultFolderRdpGatewayPageView_GatewayUsage_AlwaysUseSpecifiedGateway] = RdpGatewayUsage.AlwaysUseSpecifiedGateway,
			[Texts.VaultFolderRdpGatewayPageView_GatewayUsage_DetectAutomatically] = RdpGatewayUsage.DetectAutomatically
		};
		// Same label-to-value mapping as above, with four credential sources.
		GatewayCredentialSourceComboBox.ItemsSource = new Dictionary<string, RdpGatewayCredentialSource?>
		{
			[Texts.VaultFolderRdpGatewayPageView_GatewayCredentialSource_UsernameAndPassword] = RdpGatewayCredentialSource.UsernameAndPassword,
			[Texts.VaultFolderRdpGatewayPageView_GatewayCredentialSource_SmartCard] = RdpGatewayCredentialSource.SmartCard,
			[Texts.VaultFolderRdpGatewayPageView_GatewayCredentialSource_ChooseLater] = RdpGatewayCredentialSource.ChooseLater,
			[Texts.VaultFolderRdpGatewayPageView_GatewayCredentialSource_AccessToken] = RdpGatewayCredentialSource.AccessToken
		};
	}
}

public class VaultFolderRdpGatewayPageViewModel : PropertiesPageViewModel
{
	/// <summary>
	/// Used only to read the current user's id when choosing a personal credential.
	/// </summary>
	private readonly IApiClient _apiClient;

	public VaultFolderRdpGatewayPageViewModel(IApiClient apiClient)
	{
		_apiClient = apiClient;
		DisplayName = Texts.VaultFolderRdpGatewayPageView_Title;
		Glyph = ResourcesHelper.GetImage(Resource.Gateway);
	}

	public RdpGatewayUsage GatewayUsage
	{
		get
		{
			return GetValue<RdpGatewayUsage>(nameof(GatewayUsage));
		}
		set
		{
			SetValue(value, nameof(GatewayUsage));
		}
	}

	public string? GatewayHost
	{
		get
		{
			return GetValue<string>(nameof(GatewayHost));
		}
		set
		{
			SetValue(value, nameof(GatewayHost));
		}
	}

	public RdpGatewayCredentialSource GatewayCredentialSource
	{
		get
		{
			return GetValue<RdpGatewayCredentialSource>(nameof(GatewayCredentialSource));
		}
		set
		{
			SetValue(value, nameof(GatewayCredentialSource));
		}
	}

	public string? GatewayDomain
	{
		get
		{
			return GetValue<string>(nameof(GatewayDomain));
		}
		set
		{
			SetValue(value, nameof(GatewayDomain));
		}
	}

	public string? GatewayUsername
	{
		get
		{
			return GetValue<string>(nameof(GatewayUsername));
		}
		set
		{
			SetValue(value, nameof(GatewayUsername));
		}
	}

	/// <summary>
	/// Holds the shared gateway password. On save it becomes the update value through
	/// ToPasswordUpdateValue, and a null container leaves NewPassword null.
	/// </summary>
	public PasswordContainer? GatewayPassword
	{
		get
		{
			return GetValue<PasswordContainer>(nameof(GatewayPassword));
		}
		set
		{
			SetValue(value, nameof(GatewayPassword));
		}
	}

	public PasswordContainer? GatewayAccessToken
	{
		get
		{
			return GetValue<PasswordContainer>(nameof(GatewayAccessToken));
		}
		set
		{
			SetValue(value, nameof(GatewayAccessToken));
		}
	}

	public bool BypassGatewayOnLocalNetwork
	{
		get
		{
			return GetValue<bool>(nameof(BypassGatewayOnLocalNetwork));
		}
		set
		{
			SetValue(value, nameof(BypassGatewayOnLocalNetwork));
		}
	}

	/// <summary>
	/// Saved next to the shared and personal credentials. The personal fields below are always
	/// saved, whatever this flag holds.
	/// </summary>
	public bool GatewayCredentialSharing
	{
		get
		{
			return GetValue<bool>(nameof(GatewayCredentialSharing));
		}
		set
		{
			SetValue(value, nameof(GatewayCredentialSharing));
		}
	}

	public string? PersonalGatewayDomain
	{
		get
		{
			return GetValue<string>(nameof(PersonalGatewayDomain));
		}
		set
		{
			SetValue(value, nameof(PersonalGatewayDomain));
		}
	}

	public string? PersonalGatewayUsername
	{
		get
		{
			return GetValue<string>(nameof(PersonalGatewayUsername));
		}
		set
		{
			SetValue(value, nameof(PersonalGatewayUsername));
		}
	}

	public PasswordContainer? PersonalGatewayPassword
	{
		get
		{
			return GetValue<PasswordContainer>(nameof(PersonalGatewayPassword));
		}
		set
		{
			SetValue(value, nameof(PersonalGatewayPassword));
		}
	}

	/// <summary>
	/// Every value comes from the folder already held by the parent properties view model, so
	/// nothing is awaited. If the folder has no gateway, the text and password fields become empty
	/// and the usage, credential source and flags take RdpHelper.Defaults.
	/// </summary>
	protected override Task OnInitializeAsync()
	{
		var gateway = ParentVaultFolderPropertiesViewModel.VaultFolder.RdpGateway;

		GatewayUsage = gateway?.Usage ?? RdpHelper.Defaults.GatewayUsage;
		GatewayHost = gateway?.Host;
		GatewayCredentialSource = gateway?.CredentialSource ?? RdpHelper.Defaults.GatewayCredentialSource;
		GatewayDomain = gateway?.Credential?.Domain;
		GatewayUsername = gateway?.Credential?.Username;
		// When there is no credential, From receives null, the same as for the access token below.
		GatewayPassword = PasswordContainer.From(gateway?.Credential?.Password);
		GatewayAccessToken = PasswordContainer.From(gateway?.AccessToken);
		BypassGatewayOnLocalNetwork = gateway?.BypassOnLocalNetwork ?? RdpHelper.Defaults.BypassGatewayOnLocalNetwork;
		GatewayCredentialSharing = gateway?.CredentialSharing ?? RdpHelper.Defaults.GatewayCredentialSharing;

		// Only the first entry whose EmployeeId equals the current user's id is used, even if
		// several match. If none matches, the three personal fields are cleared.
		var personalCredential = gateway?.PersonalCredentials?.FirstOrDefault(f => f.EmployeeId == _apiClient.CurrentUser?.Id);
		PersonalGatewayDomain = personalCredential?.Credential?.Domain;
		PersonalGatewayUsername = personalCredential?.Credential?.Username;
		PersonalGatewayPassword = PasswordContainer.From(personalCredential?.Credential?.Password);

		return Task.CompletedTask;
	}

	/// <summary>
	/// Every field is sent with HasValue set to true, so unchanged and empty values overwrite the
	/// stored ones. For example, an empty GatewayHost is sent as a null host rather than leaving
	/// the host alone. Only the access token and the two passwords can be left out, when their
	/// containers are null.
	/// </summary>
	public override Task OnSaveAsync(UpdateVaultFolder updateVaultFolder)
	{
		updateVaultFolder.NewRdpGateway = new UpdateRdpGatewayUpdateValue
		{
			HasValue = true,
			Value = new UpdateRdpGateway
			{
				NewUsage = new RdpGatewayUsageNullableUpdateValue { HasValue = true, Value = GatewayUsage },
				NewHost = new StringUpdateValue { HasValue = true, Value = GatewayHost },
				NewCredentialSource = new RdpGatewayCredentialSourceNullableUpdateValue { HasValue = true, Value = GatewayCredentialSource },
				NewAccessToken = GatewayAccessToken?.ToPasswordUpdateValue(),
				NewCredential = new UpdateRdpGatewayCredentialUpdateValue
				{
					HasValue = true,
					Value = new UpdateRdpGatewayCredential
					{
						NewDomain = new StringUpdateValue { HasValue = true, Value = GatewayDomain },
						NewUsername = new StringUpdateValue { HasValue = true, Value = GatewayUsername },
						NewPassword = GatewayPassword?.ToPasswordUpdateValue()
					}
				},
				NewBypassOnLocalNetwork = new BooleanNullableUpdateValue { HasValue = true, Value = BypassGatewayOnLocalNetwork },
				NewCredentialSharing = new BooleanNullableUpdateValue { HasValue = true, Value = GatewayCredentialSharing },
				NewPersonalCredential = new UpdateRdpGatewayCredentialUpdateValue
				{
					HasValue = true,
					Value = new UpdateRdpGatewayCredential
					{
						NewDomain = new StringUpdateValue { HasValue = true, Value = PersonalGatewayDomain },
						NewUsername = new StringUpdateValue { HasValue = true, Value = PersonalGatewayUsername },
						NewPassword = PersonalGatewayPassword?.ToPasswordUpdateValue()
					}
				}
			}
		};
		// The update object is only filled in here; sending it is left to the caller.
		return Task.CompletedTask;
	}
}
