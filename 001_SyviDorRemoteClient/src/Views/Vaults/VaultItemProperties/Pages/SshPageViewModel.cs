/*
 * Loads an SSH entry's host, port, parent-folder credential flag, shared credentials and the
 * signed-in user's personal credentials into bindable properties, then writes them back into an
 * update request. OnInitializeAsync reads the item held by the parent properties view model, so
 * that parent must be set before it runs. OnSaveAsync fills an UpdateVaultItem supplied by the
 * caller and then hands it to the base class's OnSaveAsync. Key, password and TOTP values are
 * wrapped in container types: their From methods convert from the server model, and their
 * To...UpdateValue methods convert back into the request shape.
 */
using System.Linq;
using System.Threading.Tasks;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Themes.Controls;
using Controls = SyviDor.Remote.Client.Themes.Controls;
using SyviDor.Remote.Client.Resources.Localization;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public class SshPageViewModel : PropertiesPageViewModel
{    
    /// <summary>
    /// Used only to read the signed-in user's Id when choosing which personal credential to show.
    /// </summary>
    private readonly IApiClient _apiClient;

    public SshPageViewModel(IApiClient apiClient)
    {
        _apiClient = apiClient;
        // Title and image that identify this page among the property pages.
        DisplayName = Texts.SshPageView_Title;
        Glyph = ResourcesHelper.GetImage(Resource.SSH);        
    }

    public string? Host
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public int? Port
    {
        get => GetValue<int?>();
        set => SetValue(value);
    }

    public bool UseCredentialsFromParentFolders
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    /// <summary>
    /// PrivateKey, Username, Password and Totp hold the entry's shared credential; the Personal
    /// ones below hold only the signed-in user's own credential.
    /// </summary>
    public PrivateKeyContainer? PrivateKey
    {
        get => GetValue<PrivateKeyContainer?>();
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

    public PrivateKeyContainer? PersonalPrivateKey
    {
        get => GetValue<PrivateKeyContainer?>();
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
        // The cast throws InvalidCastException unless the parent holds a VaultItemSsh, so this
        // page works only for SSH entries.
        var vaultItem = (VaultItemSsh)ParentVaultItemPropertiesViewModel!.VaultItem;
                
        // Host & Port
        Host = vaultItem.Host;
        Port = vaultItem.Port;
        // A missing flag in the server model is shown as false.
        UseCredentialsFromParentFolders = vaultItem.UseCredentialsFromParentFolders ?? false;

        // Credentials
        PrivateKey = PrivateKeyContainer.From(vaultItem.Credential?.PrivateKey);
        // All shared credential fields come from the same Credential object; when it is null, the
        // username is null and each container is built from a null value.
        Username = vaultItem.Credential?.Username;
        Password = PasswordContainer.From(vaultItem.Credential?.Password);
        Totp = TotpContainer.From(vaultItem.Credential?.Totp);

        // Personal Credentials        
        var personalCredentials = vaultItem.PersonalCredentials?.FirstOrDefault(f => f.EmployeeId == _apiClient.CurrentUser?.Id);
        // personalCredentials is the first entry whose EmployeeId equals the current user's Id; if
        // the list is missing or nothing matches, it is null and the four personal fields are
        // filled as for an empty credential.
        PersonalPrivateKey = PrivateKeyContainer.From(personalCredentials?.Credential?.PrivateKey);
        PersonalUsername = personalCredentials?.Credential?.Username;
        PersonalPassword = PasswordContainer.From(personalCredentials?.Credential?.Password);
        PersonalTotp = TotpContainer.From(personalCredentials?.Credential?.Totp);
        
        // Nothing is awaited, so initialization finishes synchronously.
        return Task.CompletedTask;
    }

    /// <summary>
    /// Every update value is marked HasValue = true, so each save sends host, port, the flag and
    /// both usernames even if they are unchanged. A container that is null leaves its field, such
    /// as NewPassword, null in the request because of the ?. operator.
    /// </summary>
    public override Task OnSaveAsync(UpdateVaultItem updateVaultItem)
    {
        // Host & Port
        updateVaultItem.NewHost = new StringUpdateValue
        {
            HasValue = true,
            Value = Host
        };        
        updateVaultItem.NewPort = new Int32NullableUpdateValue
        {
            HasValue = true,
            Value = Port
        };        
        updateVaultItem.NewUseCredentialsFromParentFolders = new BooleanNullableUpdateValue
        {
            HasValue = true,
            Value = UseCredentialsFromParentFolders
        };

        // Credential
        updateVaultItem.NewSshCredential = new UpdateSshCredentialUpdateValue
        {
            HasValue = true,
            Value = new UpdateSshCredential()
            {
                NewPrivateKey = PrivateKey?.ToFileUpdateValue(),
                NewUsername = new StringUpdateValue
                {
                    HasValue = true,
                    Value = Username
                },
                NewPassword = Password?.ToPasswordUpdateValue(),
                NewTotp = Totp?.ToTotpUpdateValue()
            }
        };

        // Personal Credential
        updateVaultItem.NewPersonalSshCredential = new UpdateSshCredentialUpdateValue
        {
            HasValue = true,
            Value = new UpdateSshCredential()
            {
                NewPrivateKey = PersonalPrivateKey?.ToFileUpdateValue(),
                NewUsername = new StringUpdateValue
                {
                    HasValue = true,
                    Value = PersonalUsername
                },
                NewPassword = PersonalPassword?.ToPasswordUpdateValue(),
                NewTotp = PersonalTotp?.ToTotpUpdateValue()
            }
        };
        
        // The filled request is passed on to the base class, and the base class's task is
        // returned.
        return base.OnSaveAsync(updateVaultItem);
    }
}
