/*
 * General page of the vault properties dialog: it loads the vault's name and description from the
 * owning dialog and writes both back into the shared update on save.
 */
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using System.ComponentModel.DataAnnotations;

namespace SyviDor.Remote.Client.Views.Vaults.VaultProperties.Pages;

public class VaultGeneralPageViewModel : PropertiesPageViewModel
{
    public VaultGeneralPageViewModel()
    {
        DisplayName = Texts.VaultGeneralPageView_Title;
        Glyph = ResourcesHelper.GetImage(Resource.Data);
    }
    
    /// <summary>
    /// Validated through DataAnnotations: a null, empty or whitespace-only name fails with the
    /// localized required message.
    /// </summary>
    [Required(ErrorMessageResourceName = nameof(Texts.Validation_IsRequired), ErrorMessageResourceType = typeof(Texts))]
    public string? Name
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public string? Description
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }
    
    protected override Task OnInitializeAsync()
    {
        // These sets happen during initialization, so the base class does not count them as edits.
        Name = ParentVaultPropertiesViewModel.Vault.Name;
        Description = ParentVaultPropertiesViewModel.Vault.Description;
        return Task.CompletedTask;
    }
    
    public override Task OnSaveAsync(UpdateVault updateVault)
    {
        // Both fields are always sent with HasValue true, even when unchanged, and a null value is
        // passed through as is.
        updateVault.NewName = new StringUpdateValue
        {
            HasValue = true,
            Value = Name
        };
        
        updateVault.NewDescription = new StringUpdateValue
        {
            HasValue = true,
            Value = Description
        };
        
        return Task.CompletedTask;
    }
}
