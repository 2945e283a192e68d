/*
 * Edits a vault item that launches an add-on app: its host, port and two credential sets, the
 * shared one and the current user's personal one. OnInitializeAsync copies values from the
 * parent's VaultItem. OnLoaded fetches the app definition to set the page title and icon.
 * OnSaveAsync writes into the parent's shared update object only the fields whose input that
 * definition enables. Until OnLoaded has set AdditionalApp, saving writes no host, port or
 * credential field values.
 */
using System.Linq;
using System.Threading.Tasks;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Themes.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public class AdditionalAppPageViewModel : PropertiesPageViewModel
{
    private readonly IAdditionalAppApiService _additionalAppService;
    private readonly IFilesApiService _filesApiService;
    private readonly IApiClient _apiClient;

    public AdditionalAppPageViewModel(
        IAdditionalAppApiService additionalAppService,
        IFilesApiService filesApiService,
        IApiClient apiClient)
    {
        _additionalAppService = additionalAppService;
        _filesApiService = filesApiService;
        _apiClient = apiClient;
        DisplayName = "...";
        // This title and built-in icon are shown until OnLoaded replaces them with the app's name
        // and, if it has one, its icon.
        Glyph = ResourcesHelper.GetImage(Resource.AdditionalApp);
    }

    public AdditionalApp? AdditionalApp
    {
        get => GetValue<AdditionalApp?>(nameof(AdditionalApp));
        set => SetValue(value, nameof(AdditionalApp));
    }

    public string? Host
    {
        get => GetValue<string?>(nameof(Host));
        set => SetValue(value, nameof(Host));
    }

    public int? Port
    {
        get => GetValue<int?>(nameof(Port));
        set => SetValue(value, nameof(Port));
    }

    public string? Domain
    {
        get => GetValue<string?>(nameof(Domain));
        set => SetValue(value, nameof(Domain));
    }

    public string? Username
    {
        get => GetValue<string?>(nameof(Username));
        set => SetValue(value, nameof(Username));
    }

    public PasswordContainer? Password
    {
        get => GetValue<PasswordContainer?>(nameof(Password));
        set => SetValue(value, nameof(Password));
    }

    public string? PersonalDomain { 
        get => GetValue<string?>(nameof(PersonalDomain));
        set => SetValue(value, nameof(PersonalDomain));
    }

    public string? PersonalUsername { 
        get => GetValue<string?>(nameof(PersonalUsername));
        set => SetValue(value, nameof(PersonalUsername));
    }

    public PasswordContainer? PersonalPassword
    {
        get => GetValue<PasswordContainer?>(nameof(PersonalPassword));
        set => SetValue(value, nameof(PersonalPassword));
    }

    protected override async Task OnInitializeAsync()
    {
        // The cast relies on the parent creating this page only for VaultItemAdditionalApp items.
        var vaultItem = (VaultItemAdditionalApp)ParentVaultItemPropertiesViewModel.VaultItem;
        this.Host = vaultItem.Host;
        this.Port = vaultItem.Port;
        this.Domain = vaultItem.Credential?.Domain;
        this.Username = vaultItem.Credential?.Username;
        // Shared credential fields come from vaultItem.Credential and stay null when the item has
        // none.
        this.Password = PasswordContainer.From(vaultItem.Credential?.Password);
        
        // Picks the first personal credential whose EmployeeId equals the current user's id; when
        // nothing matches, the personal fields stay null.
        var personalCredential = vaultItem.PersonalCredentials?.FirstOrDefault(f => f.EmployeeId == _apiClient.CurrentUser?.Id);
        this.PersonalDomain = personalCredential?.Credential?.Domain;
        this.PersonalUsername = personalCredential?.Credential?.Username;
        PersonalPassword = PasswordContainer.From(personalCredential?.Credential?.Password);

        await Task.CompletedTask;
    }

    public override async Task OnLoaded()
    {
        var vaultItem = (VaultItemAdditionalApp)ParentVaultItemPropertiesViewModel.VaultItem;
        // The fetched definition supplies the Inputs flags that OnSaveAsync checks before writing
        // each field.
        AdditionalApp = await _additionalAppService.GetAdditionalApp(vaultItem.AdditionalAppId);

        DisplayName = AdditionalApp.Name;
        // Without an icon file id, the glyph set in the constructor is kept.
        Glyph = AdditionalApp.IconFileId != null ? _filesApiService.GetImageFile(FileType.AdditionalAppIcon, AdditionalApp.IconFileId) : Glyph;
    }

    public override Task OnSaveAsync(UpdateVaultItem updateVaultItem)
    {
        // A disabled or missing input leaves its field unset. For example, with Host enabled and
        // Port disabled, NewHost is filled and NewPort is left as it was.
        if (AdditionalApp?.Inputs?.Host?.Enabled == true)
            updateVaultItem.NewHost = new StringUpdateValue { HasValue = true, Value = Host };
        if (AdditionalApp?.Inputs?.Port?.Enabled == true)
            updateVaultItem.NewPort = new Int32NullableUpdateValue { HasValue = true, Value = Port };

        // Both credential wrappers are always created with HasValue true, even when no credential
        // input is enabled; in that case they carry an empty UpdateAdditionalAppCredential.
        updateVaultItem.NewAdditionalAppCredential = new UpdateAdditionalAppCredentialUpdateValue { HasValue = true, Value = new UpdateAdditionalAppCredential() };
        if (AdditionalApp?.Inputs?.Domain?.Enabled == true)
            updateVaultItem.NewAdditionalAppCredential.Value.NewDomain = new StringUpdateValue { HasValue = true, Value = Domain };
        if (AdditionalApp?.Inputs?.Username?.Enabled == true)
            updateVaultItem.NewAdditionalAppCredential.Value.NewUsername = new StringUpdateValue { HasValue = true, Value = Username };
        // If Password is null, NewPassword ends up null.
        if (AdditionalApp?.Inputs?.Password?.Enabled == true)
            updateVaultItem.NewAdditionalAppCredential.Value.NewPassword = Password?.ToPasswordUpdateValue();

        // The personal credential uses the same enabling flags as the shared one, so both sets
        // always cover the same fields.
        updateVaultItem.NewPersonalAdditionalAppCredential = new UpdateAdditionalAppCredentialUpdateValue { HasValue = true, Value = new UpdateAdditionalAppCredential() };
        if (AdditionalApp?.Inputs?.Domain?.Enabled == true)
            updateVaultItem.NewPersonalAdditionalAppCredential.Value.NewDomain = new StringUpdateValue { HasValue = true, Value = PersonalDomain };
        if (AdditionalApp?.Inputs?.Username?.Enabled == true)
            updateVaultItem.NewPersonalAdditionalAppCredential.Value.NewUsername = new StringUpdateValue { HasValue = true, Value = PersonalUsername };
        if (AdditionalApp?.Inputs?.Password?.Enabled == true)
            updateVaultItem.NewPersonalAdditionalAppCredential.Value.NewPassword = PersonalPassword?.ToPasswordUpdateValue();

        return Task.CompletedTask;
    }
}
