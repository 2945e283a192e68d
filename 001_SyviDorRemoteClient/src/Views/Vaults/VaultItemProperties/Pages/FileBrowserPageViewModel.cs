/*
 * Loads a file-transfer vault item into bindable properties and writes them back into an update
 * request. On initialization the parent's item is cast to VaultItemFileBrowser. Its connection
 * fields, its shared credential and the current user's personal credential are then copied into
 * properties held by the POCO GetValue/SetValue store, so bound views see each change. On save,
 * every property is written into the UpdateVaultItem as an update value flagged HasValue, and then
 * the base save runs. Initialization must run before save; until it does, every property holds its
 * type's default and save would write those defaults.
 */
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Themes.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public class FileBrowserPageViewModel : PropertiesPageViewModel
{
    /// <summary>
    /// Used only to read the signed-in user's id when picking the personal credential.
    /// </summary>
    private readonly IApiClient _apiClient;

    public FileBrowserPageViewModel(IApiClient apiClient)
    {
        _apiClient = apiClient;

        // Title and icon are set at construction, so the page can be listed before any item data
        // is loaded.
        this.DisplayName = Texts.FileBrowserPageView_Title;
        this.Glyph = ResourcesHelper.GetImage(Resource.FileBrowser);
    }

    public string? Host
    {
        get => this.GetValue<string?>(nameof(Host));
        set => this.SetValue(value, nameof(Host));
    }

    public int? Port
    {
        get => this.GetValue<int?>(nameof(Port));
        set => this.SetValue(value, nameof(Port));
    }

    public FileBrowserType? Type
    {
        get => this.GetValue<FileBrowserType?>(nameof(Type));
        set => this.SetValue(value, nameof(Type));
    }

    public FtpSecurityProtocol? SecurityProtocol
    {
        get => this.GetValue<FtpSecurityProtocol?>(nameof(SecurityProtocol));
        set => this.SetValue(value, nameof(SecurityProtocol));
    }

    public bool UseCredentialsFromParentFolders
    {
        get => this.GetValue<bool>(nameof(UseCredentialsFromParentFolders));
        set => this.SetValue(value, nameof(UseCredentialsFromParentFolders));
    }

    public PrivateKeyContainer? PrivateKey
    {
        get => this.GetValue<PrivateKeyContainer>(nameof(PrivateKey));
        set => this.SetValue(value, nameof(PrivateKey));
    }

    public string? Username
    {
        get => this.GetValue<string?>(nameof(Username));
        set => this.SetValue(value, nameof(Username));
    }

    public string? AccountName
    {
        get => this.GetValue<string?>(nameof(AccountName));
        set => this.SetValue(value, nameof(AccountName));
    }

    public PasswordContainer? Password
    {
        get => this.GetValue<PasswordContainer?>(nameof(Password));
        set => this.SetValue(value, nameof(Password));
    }

    public PrivateKeyContainer? PersonalPrivateKey
    {
        get => this.GetValue<PrivateKeyContainer?>(nameof(PersonalPrivateKey));
        set => this.SetValue(value, nameof(PersonalPrivateKey));
    }

    public string? PersonalUsername
    {
        get => this.GetValue<string?>(nameof(PersonalUsername));
        set => this.SetValue(value, nameof(PersonalUsername));
    }

    public string? PersonalAccountName
    {
        get => this.GetValue<string?>(nameof(PersonalAccountName));
        set => this.SetValue(value, nameof(PersonalAccountName));
    }

    public PasswordContainer? PersonalPassword
    {
        get => this.GetValue<PasswordContainer?>(nameof(PersonalPassword));
        set => this.SetValue(value, nameof(PersonalPassword));
    }

    /// <summary>
    /// Requires the parent's VaultItem to be a VaultItemFileBrowser, otherwise the cast throws
    /// InvalidCastException. All work is synchronous, so an already completed task is returned.
    /// </summary>
    protected override Task OnInitializeAsync()
    {
        var item = (VaultItemFileBrowser)this.ParentVaultItemPropertiesViewModel.VaultItem;

        this.Host = item.Host;
        this.Port = item.Port;
        this.Type = item.BrowserType;
        this.SecurityProtocol = item.SecurityProtocol;
        // A missing flag is read as false, so the box shows unchecked and the next save stores an
        // explicit false.
        this.UseCredentialsFromParentFolders = item.UseCredentialsFromParentFolders ?? false;

        // When the item has no shared credential, each of these four reads yields null, and the
        // key and password containers are built from that null.
        this.PrivateKey = PrivateKeyContainer.From(item.Credential?.PrivateKey);
        this.Username = item.Credential?.Username;
        this.AccountName = item.Credential?.AccountName;
        this.Password = PasswordContainer.From(item.Credential?.Password);

        // Only the first personal credential whose EmployeeId equals the current user's id is
        // used, so any later duplicates are ignored. When none matches, every personal field below
        // is filled from null.
        var personalCredential = item.PersonalCredentials?.FirstOrDefault(f => f.EmployeeId == this._apiClient.CurrentUser?.Id);

        this.PersonalPrivateKey = PrivateKeyContainer.From(personalCredential?.Credential?.PrivateKey);
        this.PersonalUsername = personalCredential?.Credential?.Username;
        this.PersonalAccountName = personalCredential?.Credential?.AccountName;
        this.PersonalPassword = PasswordContainer.From(personalCredential?.Credential?.Password);

        return Task.CompletedTask;
    }

    /// <summary>
    /// Every field is written with HasValue set to true, so each save sends all values, and a null
    /// property such as an empty Port is sent as null instead of being skipped.
    /// </summary>
    public override Task OnSaveAsync(UpdateVaultItem updateVaultItem)
    {
        updateVaultItem.NewHost = new StringUpdateValue { HasValue = true, Value = this.Host };
        updateVaultItem.NewPort = new Int32NullableUpdateValue { HasValue = true, Value = this.Port };
        updateVaultItem.NewBrowserType = new FileBrowserTypeNullableUpdateValue { HasValue = true, Value = this.Type };
        updateVaultItem.NewSecurityProtocol = new FtpSecurityProtocolNullableUpdateValue { HasValue = true, Value = this.SecurityProtocol };
        updateVaultItem.NewUseCredentialsFromParentFolders = new BooleanNullableUpdateValue { HasValue = true, Value = this.UseCredentialsFromParentFolders };

        // The private key and password entries come from the containers and stay null when the
        // container is null, unlike username and account name, which always carry an update value.
        updateVaultItem.NewFileBrowserCredential = new UpdateFileBrowserCredentialUpdateValue
        {
            HasValue = true,
            Value = new UpdateFileBrowserCredential
            {
                NewPrivateKey = this.PrivateKey?.ToFileUpdateValue(),
                NewUsername = new StringUpdateValue { HasValue = true, Value = this.Username },
                NewAccountName = new StringUpdateValue { HasValue = true, Value = this.AccountName },
                NewPassword = this.Password?.ToPasswordUpdateValue(),
            },
        };

        // The personal credential goes out as a separate update with the same shape as the shared
        // one, built from the personal properties only.
        updateVaultItem.NewPersonalFileBrowserCredential = new UpdateFileBrowserCredentialUpdateValue
        {
            HasValue = true,
            Value = new UpdateFileBrowserCredential
            {
                NewPrivateKey = this.PersonalPrivateKey?.ToFileUpdateValue(),
                NewUsername = new StringUpdateValue { HasValue = true, Value = this.PersonalUsername },
                NewAccountName = new StringUpdateValue { HasValue = true, Value = this.PersonalAccountName },
                NewPassword = this.PersonalPassword?.ToPasswordUpdateValue(),
            },
        };

        // The base save runs last, after both credential updates are set on the shared request
        // object.
        return base.OnSaveAsync(updateVaultItem);
    }
}
