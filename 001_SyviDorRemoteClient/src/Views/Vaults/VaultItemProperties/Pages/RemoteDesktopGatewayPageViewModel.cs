/*
 * Loads the gateway settings of one remote desktop vault item into bindable properties, then
 * writes them into an update request. OnInitializeAsync reads the parent page's item and fills
 * absent values from RdpHelper.Defaults. It also picks out the personal credential that belongs to
 * the signed-in user. OnSaveAsync builds a complete gateway replacement from whatever the
 * properties hold at that moment. The two methods share state only through these properties, so
 * saving relies on initialization having run first.
 */
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Themes.Controls;
using SyviDor.Remote.Client.Views.Vaults.Panels;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public class RemoteDesktopGatewayPageViewModel : PropertiesPageViewModel
{
    /// <summary>
    /// Read only to get the current user's Id, which selects that user's personal credential during
    /// initialization.
    /// </summary>
    private readonly IApiClient _apiClient;

    public RemoteDesktopGatewayPageViewModel(IApiClient apiClient)
    {
        _apiClient = apiClient;
        DisplayName = Texts.RemoteDesktopGatewayPageView_Title;
        Glyph = Resources.Resource.Gateway.GetImage();
        Indent = 1;
    }

    public RdpGatewayUsage GatewayUsage
    {
        get => GetValue<RdpGatewayUsage>();
        set => SetValue(value);
    }

    public string GatewayHost
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public RdpGatewayCredentialSource GatewayCredentialSource
    {
        get => GetValue<RdpGatewayCredentialSource>();
        set => SetValue(value);
    }

    public string GatewayDomain
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public string GatewayUsername
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public PasswordContainer GatewayPassword
    {
        get => GetValue<PasswordContainer>();
        set => SetValue(value);
    }

    public PasswordContainer GatewayAccessToken
    {
        get => GetValue<PasswordContainer>();
        set => SetValue(value);
    }

    public bool BypassGatewayOnLocalNetwork
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public bool GatewayCredentialSharing
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    /// <summary>
    /// The three Personal properties hold the signed-in user's own gateway credential, kept apart
    /// from the shared GatewayDomain, GatewayUsername and GatewayPassword.
    /// </summary>
    public string PersonalGatewayDomain
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public string PersonalGatewayUsername
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public PasswordContainer PersonalGatewayPassword
    {
        get => GetValue<PasswordContainer>();
        set => SetValue(value);
    }

    protected override Task OnInitializeAsync()
    {
        // A hard cast: any parent item that is not a VaultItemRdp throws InvalidCastException
        // here.
        var rdpItem = (VaultItemRdp)ParentVaultItemPropertiesViewModel.VaultItem;
        var gateway = rdpItem.Gateway;
        // When the item has no gateway at all, every ?? falls through. Usage, credential source,
        // bypass and sharing take RdpHelper.Defaults, while host, domain and username become null.
        GatewayUsage = gateway?.Usage ?? RdpHelper.Defaults.GatewayUsage;
        GatewayHost = gateway?.Host;
        GatewayCredentialSource = gateway?.CredentialSource ?? RdpHelper.Defaults.GatewayCredentialSource;
        GatewayDomain = gateway?.Credential?.Domain;
        GatewayUsername = gateway?.Credential?.Username;
        GatewayPassword = PasswordContainer.From(gateway?.Credential?.Password);
        GatewayAccessToken = PasswordContainer.From(gateway?.AccessToken);
        BypassGatewayOnLocalNetwork = gateway?.BypassOnLocalNetwork ?? RdpHelper.Defaults.BypassGatewayOnLocalNetwork;
        GatewayCredentialSharing = gateway?.CredentialSharing ?? RdpHelper.Defaults.GatewayCredentialSharing;

        // Takes the first personal entry whose EmployeeId equals the current user's Id, so with
        // duplicates only the first counts. If nothing matches, or the gateway or its list is
        // absent, personalCred is null and the three personal fields load from null.
        var personalCred = gateway?.PersonalCredentials?.FirstOrDefault(f => f.EmployeeId == _apiClient.CurrentUser?.Id);
        PersonalGatewayDomain = personalCred?.Credential?.Domain;
        PersonalGatewayUsername = personalCred?.Credential?.Username;
        PersonalGatewayPassword = PasswordContainer.From(personalCred?.Credential?.Password);

        return Task.CompletedTask;
    }

    public override Task OnSaveAsync(UpdateVaultItem updateVaultItem)
    {
        // Always sends the whole gateway with HasValue set on every wrapped field. Values that
        // were only filled from defaults at load are therefore written out explicitly, and a null
        // host, domain or username is sent as a set value.
        updateVaultItem.NewGateway = new UpdateRdpGatewayUpdateValue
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

        return Task.CompletedTask;
    }
}
