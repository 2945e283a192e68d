/*
 * Moves a VaultItemTeamViewer's ID, its password and a Windows username and password between the
 * server model and bindable properties. OnInitializeAsync needs ParentVaultItemPropertiesViewModel
 * to be set and to hold that entry type. OnSaveAsync writes the ID and a full credential update
 * into the request supplied by the caller. Like the other property pages, it returns a completed
 * task instead of the base class's OnSaveAsync result.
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

public class TeamViewerPageViewModel : PropertiesPageViewModel
{
    private readonly IApiClient _apiClient;
    private readonly IDialogService _dialogService;
    private readonly CommandFactory _commandFactory;
    private readonly IVaultItemApiService _vaultItemApiService;

    public TeamViewerPageViewModel(IApiClient apiClient, IDialogService dialogService, CommandFactory commandFactory, IVaultItemApiService vaultItemApiService)
    {
        _apiClient = apiClient;
        _dialogService = dialogService;
        _commandFactory = commandFactory;
        _vaultItemApiService = vaultItemApiService;
        // Title and image shown for this page in the properties dialog.
        DisplayName = Texts.TeamViewerPageView_Title;
        Glyph = ResourcesHelper.GetImage(Resource.TeamViewer);
    }

    public string? TeamViewerID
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
        // The explicit cast fails with InvalidCastException for any other entry type.
        var vaultItem = (VaultItemTeamViewer)ParentVaultItemPropertiesViewModel!.VaultItem;
        TeamViewerID = vaultItem.TeamViewerID;
                
        // Credentials
        Password = PasswordContainer.From(vaultItem.Credential?.Password);        
        // A missing Credential gives a null username and containers built from null passwords.
        WindowsUsername = vaultItem.Credential?.WindowsUsername;
        WindowsPassword = PasswordContainer.From(vaultItem.Credential?.WindowsPassword);

        return Task.CompletedTask;
    }

    /// <summary>
    /// Each value is sent with HasValue = true even if it is unchanged, so a cleared ID or username
    /// is sent as null. Passwords use ?., so a null container leaves NewPassword or
    /// NewWindowsPassword null in the credential update.
    /// </summary>
    public override Task OnSaveAsync(UpdateVaultItem updateVaultItem)
    {
        // TeamViewerID
        updateVaultItem.NewTeamViewerID = new StringUpdateValue
        {
            HasValue = true,
            Value = TeamViewerID

        };
        
        // Credential
        updateVaultItem.NewTeamViewerCredential = new UpdateTeamViewerCredentialUpdateValue
        {
            HasValue = true,
            Value = new UpdateTeamViewerCredential()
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
        
        // Nothing is awaited, so saving this page's fields finishes synchronously.
        return Task.CompletedTask;
    }
}
