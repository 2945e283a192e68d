/*
 * Loads an entry's remote ID, its access password and a Windows login into bindable properties,
 * and writes them into an update request on save. OnInitializeAsync reads the item held by the
 * parent properties view model and expects it to be a VaultItemSupremo. OnSaveAsync fills the
 * UpdateVaultItem supplied by the caller and completes without calling the base class's
 * OnSaveAsync.
 */
using System.Threading.Tasks;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Themes.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public class SupremoPageViewModel : PropertiesPageViewModel
{
    private readonly IApiClient _apiClient;
    private readonly IDialogService _dialogService;
    private readonly CommandFactory _commandFactory;
    private readonly IVaultItemApiService _vaultItemApiService;

    public SupremoPageViewModel(IApiClient apiClient, IDialogService dialogService, CommandFactory commandFactory, IVaultItemApiService vaultItemApiService)
    {
        _apiClient = apiClient;
        _dialogService = dialogService;
        _commandFactory = commandFactory;
        _vaultItemApiService = vaultItemApiService;
        // Title and image shown for this page in the properties dialog.
        DisplayName = Texts.SupremoPageView_Title;
        Glyph = ResourcesHelper.GetImage(Resource.Supremo);
    }

    public string? SupremoID
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public PasswordContainer? Password
    {
        get => GetValue<PasswordContainer?>();
        set => SetValue(value);
    }

    public string? WindowsUsername
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public PasswordContainer? WindowsPassword
    {
        get => GetValue<PasswordContainer?>();
        set => SetValue(value);
    }

    protected override Task OnInitializeAsync()
    {
        // Throws InvalidCastException if the parent holds any other kind of entry.
        var vaultItem = (VaultItemSupremo)ParentVaultItemPropertiesViewModel!.VaultItem;
        SupremoID = vaultItem.SupremoID;
                
        // Credentials
        Password = PasswordContainer.From(vaultItem.Credential?.Password);        
        // When the entry has no Credential, WindowsUsername becomes null and both containers are
        // built from null.
        WindowsUsername = vaultItem.Credential?.WindowsUsername;
        WindowsPassword = PasswordContainer.From(vaultItem.Credential?.WindowsPassword);

        return Task.CompletedTask;
    }

    /// <summary>
    /// SupremoID and WindowsUsername are always sent with HasValue = true, so null or empty text is
    /// written as well. A null password container leaves its field null inside the credential
    /// update.
    /// </summary>
    public override Task OnSaveAsync(UpdateVaultItem updateVaultItem)
    {
        // SupremoID
        updateVaultItem.NewSupremoID = new StringUpdateValue
        {
            HasValue = true,
            Value = SupremoID

        };

        // Credential
        updateVaultItem.NewSupremoCredential = new UpdateSupremoCredentialUpdateValue
        {
            HasValue = true,
            Value = new UpdateSupremoCredential()
            {
                NewPassword = Password?.ToPasswordUpdateValue(),
                NewWindowsUsername = new StringUpdateValue
                {
                    HasValue = true,
                    Value = WindowsUsername
                },
                NewWindowsPassword = WindowsPassword?.ToPasswordUpdateValue(),
            }
        };
        
        // Completes at once with nothing awaited.
        return Task.CompletedTask;
    }
}
