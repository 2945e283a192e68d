/*
 * Backs the main website page. Initialization copies the address and the single-sign-on and
 * parent-folder flags from the item. It also copies two credential sets, the shared one and the
 * current user's personal one, each with a username, password and one-time code. Saving writes
 * every value back with HasValue true, and nests username, password and code inside a credential
 * update for each set. Both methods complete synchronously.
 */
using System.Threading.Tasks;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Themes.Controls;
using SyviDor.Remote.Client.Views.Vaults.Panels;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public class WebsitePageViewModel : PropertiesPageViewModel
{
    private readonly IApiClient _apiClient;

    public WebsitePageViewModel(IApiClient apiClient)
    {
        _apiClient = apiClient;

        DisplayName = Texts.WebsitePageView_Title;
        Glyph = Resource.Website.GetImage();
    }

    public string? Url
    {
        get => GetValue<string?>(); 
        set => SetValue(value);
    }
    
    public bool AllowSingleSignOnUsingOSPrimaryAccount
    {
        get => GetValue<bool>(); 
        set => SetValue(value);
    }

    public bool UseCredentialsFromParentFolders
    {
        get => GetValue<bool>(); 
        set => SetValue(value);
    }

    public string? Username
    {
        get => GetValue<string?>(); 
        set => SetValue(value);
    }

    public PasswordContainer? Password
    {
        get => GetValue<PasswordContainer?>(); 
        set => SetValue(value);
    }

    public TotpContainer? Totp
    {
        get => GetValue<TotpContainer?>(); 
        set => SetValue(value);
    }

    public string? PersonalUsername
    {
        get => GetValue<string?>(); 
        set => SetValue(value);
    }

    public PasswordContainer? PersonalPassword
    {
        get => GetValue<PasswordContainer?>(); 
        set => SetValue(value);
    }

    public TotpContainer? PersonalTotp
    {
        get => GetValue<TotpContainer?>(); 
        set => SetValue(value);
    }

    protected override Task OnInitializeAsync()
    {
        // The cast throws InvalidCastException for any item that is not a website item.
        VaultItemWebsite vaultItem = (VaultItemWebsite)ParentVaultItemPropertiesViewModel.VaultItem;
        
        Url = vaultItem.Url;
        // A null sign-on flag falls back to WebsiteHelper.Defaults, while a null parent-folder
        // flag becomes false, the opposite of the VNC page's true. In both cases a later save
        // sends the explicit value.
        AllowSingleSignOnUsingOSPrimaryAccount = vaultItem.AllowSingleSignOnUsingOSPrimaryAccount ?? WebsiteHelper.Defaults.AllowSingleSignOnUsingOSPrimaryAccount;
        UseCredentialsFromParentFolders = vaultItem.UseCredentialsFromParentFolders ?? false;
        // With no shared credential, the username, password and code all start from null.
        Username = vaultItem.Credential?.Username;
        Password = PasswordContainer.From(vaultItem.Credential?.Password);
        Totp = TotpContainer.From(vaultItem.Credential?.Totp);

        // The first personal entry matching the current user's id wins, and the id is compared as
        // null when there is no current user. With no list or no match, all three personal fields
        // start from null.
        var personalCredential = vaultItem.PersonalCredentials?
                                                .FirstOrDefault(f => f.EmployeeId == _apiClient.CurrentUser?.Id);

        PersonalUsername = personalCredential?.Credential?.Username;
        PersonalPassword = PasswordContainer.From(personalCredential?.Credential?.Password);
        PersonalTotp = TotpContainer.From(personalCredential?.Credential?.Totp);

        return Task.CompletedTask;
    }

    public override Task OnSaveAsync(UpdateVaultItem updateVaultItem)
    {
        updateVaultItem.NewUrl = new StringUpdateValue
        {
            HasValue = true, 
            Value = Url
        };
        updateVaultItem.NewAllowSingleSignOnUsingOSPrimaryAccount = new BooleanNullableUpdateValue() 
        { 
            HasValue = true,
            Value = AllowSingleSignOnUsingOSPrimaryAccount
        };
        updateVaultItem.NewUseCredentialsFromParentFolders = new BooleanNullableUpdateValue()
        {
            HasValue = true,
            Value = UseCredentialsFromParentFolders
        };
        // The username is always sent with HasValue true, even when it is null, while the password
        // and code updates are each null whenever their container is null.
        updateVaultItem.NewWebsiteCredential = new UpdateWebsiteCredentialUpdateValue
        {
            HasValue = true,
            Value = new UpdateWebsiteCredential
            {
                NewUsername = new StringUpdateValue
                {
                    HasValue = true, 
                    Value = Username
                },
                NewPassword = Password?.ToPasswordUpdateValue(),
                NewTotp = Totp?.ToTotpUpdateValue(),
            }
        };
        // The personal credential update is built the same way and is sent even when the user had
        // no personal entry, carrying personal fields that may all be null.
        updateVaultItem.NewPersonalWebsiteCredential = new UpdateWebsiteCredentialUpdateValue
        {
            HasValue = true,
            Value = new UpdateWebsiteCredential
            {
                NewUsername = new StringUpdateValue
                {
                    HasValue = true, 
                    Value = PersonalUsername
                },
                NewPassword = PersonalPassword?.ToPasswordUpdateValue(),
                NewTotp = PersonalTotp?.ToTotpUpdateValue()
            }
        };

        return base.OnSaveAsync(updateVaultItem);
    }
}
