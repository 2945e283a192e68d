/*
 * Backs the VNC page of an item's properties dialog. On initialize it copies the host, port,
 * parent-folder credential flag, shared password and the current user's personal password from the
 * parent's item into bindable properties. On save it writes all of them back into the update
 * request. The item is cast to VaultItemVnc, so the page only fits VNC items, and both methods
 * finish synchronously.
 */
using System.Threading.Tasks;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Themes.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public class VncPageViewModel : PropertiesPageViewModel
{
    private readonly IApiClient _apiClient;

    public VncPageViewModel(IApiClient apiClient)
    {
        _apiClient = apiClient;

        DisplayName = Texts.VncPageView_Title;
        Glyph = Resource.VNC.GetImage();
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

    public PasswordContainer? Password
    {
        get => GetValue<PasswordContainer?>();
        set => SetValue(value);
    }


    public PasswordContainer? PersonalPassword
    {
        get => GetValue<PasswordContainer?>();
        set => SetValue(value);
    }

    protected override Task OnInitializeAsync()
    {
        VaultItemVnc vaultItem = (VaultItemVnc)ParentVaultItemPropertiesViewModel.VaultItem;

        Host = vaultItem.Host;
        Port = vaultItem.Port;
        // A missing flag is shown as true, so an item that never stored it reads as inheriting
        // folder credentials and is later saved with an explicit true.
        UseCredentialsFromParentFolders = vaultItem.UseCredentialsFromParentFolders ?? true;
        Password = PasswordContainer.From(vaultItem.Credential?.Password);

        // Takes the first personal entry whose EmployeeId equals the current user's id, which is
        // compared as null when there is no current user; with no list or no match, the chain
        // below passes null to PasswordContainer.From.
        var personalCredential = vaultItem.PersonalCredentials?
                                                .FirstOrDefault(f => f.EmployeeId == _apiClient.CurrentUser?.Id);

        PersonalPassword = PasswordContainer.From(personalCredential?.Credential?.Password);

        return Task.CompletedTask;
    }

    public override Task OnSaveAsync(UpdateVaultItem updateVaultItem)
    {
        // Every part is sent with HasValue true, so a save rewrites host, port, flag and both
        // credentials with the page's current values, changed or not.
        updateVaultItem.NewHost = new StringUpdateValue
        {
            HasValue = true,
            Value = Host
        };
        updateVaultItem.NewPort = new Int32NullableUpdateValue()
        {
            HasValue = true,
            Value = Port
        };
        updateVaultItem.NewUseCredentialsFromParentFolders = new BooleanNullableUpdateValue()
        {
            HasValue = true,
            Value = UseCredentialsFromParentFolders
        };
        // When Password is null, NewPassword stays null inside a credential update that is still
        // marked HasValue true.
        updateVaultItem.NewVncCredential = new UpdateVncCredentialUpdateValue
        {
            HasValue = true,
            Value = new UpdateVncCredential
            {
                NewPassword = Password?.ToPasswordUpdateValue()
            }
        };
        updateVaultItem.NewPersonalVncCredential = new UpdateVncCredentialUpdateValue
        {
            HasValue = true,
            Value = new UpdateVncCredential
            {
                NewPassword = PersonalPassword?.ToPasswordUpdateValue()
            }
        };
        
        return Task.CompletedTask;
    }
}
