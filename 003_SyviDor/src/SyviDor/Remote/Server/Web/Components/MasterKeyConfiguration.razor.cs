/*
 * Lets a user view, generate, print and save the application master key. On initialization it
 * reads the decrypted key from the current options, and allows editing only when no key is set
 * yet. SaveChanges checks the key length and, when editing is allowed, stores the key through the
 * setup service.
 */
using Microsoft.AspNetCore.Components;

using Microsoft.JSInterop;

using Microsoft.Extensions.Options;

using Microsoft.FluentUI.AspNetCore.Components;

using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Web.Components;

public partial class MasterKeyConfiguration : ComponentBase
{
    [Inject] private IJSRuntime JSRuntime { get; set; } = default!;
    [Inject] private IDialogService DialogService { get; set; } = default!;
    [Inject] private ISetupService SetupService { get; set; } = default!;

    [Inject] private IOptionsMonitor<ApplicationOptions> ApplicationOptions { get; set; } = default!;

    protected override void OnInitialized()
    {
        MasterKey = ApplicationOptions.CurrentValue.DecryptedMasterKey;
        // A whitespace or empty key counts as unset, so only a first-time setup can edit and save
        // a key.
        CanEditMasterKey = string.IsNullOrWhiteSpace(MasterKey);
    }

    private async Task Print()
    {
        await JSRuntime.InvokeVoidAsync("print");
    }

    private void GenerateNewMasterKey()
    {
        MasterKey = SetupService.GenerateNewMasterKey();
    }

    public string MasterKey { get; set; } = default!;
    public bool CanEditMasterKey { get; set; }

    public async Task<bool> SaveChanges()
    {
        if(CanEditMasterKey)
        {
            // A 31-character key is rejected here, while one of 32 or more characters passes.
            if(string.IsNullOrWhiteSpace(MasterKey) || MasterKey.Length < 32)
            {
                var dialog = await DialogService.ShowInfoAsync(Texts.MasterKeyConfiguration_Validation_Message, Texts.MasterKeyConfiguration_Validation_Title);
                // This waits until the user closes the dialog before reporting failure.
                await dialog.Result;
                return false;
            }
        }

        if(CanEditMasterKey)
        {
            await SetupService.UpdateMasterKey(MasterKey ?? string.Empty);
        }

        return true;
    }
}
