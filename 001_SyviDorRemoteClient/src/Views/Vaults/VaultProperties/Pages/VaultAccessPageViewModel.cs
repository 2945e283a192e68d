/*
 * Access-rights page of the vault properties dialog: it hands the vault's access control entries
 * to a child AccessControlViewModel and writes the edited list back on save.
 */
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.ViewComponents;

namespace SyviDor.Remote.Client.Views.Vaults.VaultProperties.Pages;

public class VaultAccessPageViewModel : PropertiesPageViewModel
{
    private readonly IViewModelFactory _viewModelFactory;

    public VaultAccessPageViewModel(IViewModelFactory viewModelFactory)
    {
        _viewModelFactory = viewModelFactory;
        DisplayName = Texts.VaultAccessPageView_Title;
        Glyph = ResourcesHelper.GetImage(Resource.Rights);

        // Added as a child without activating it; the entries are loaded only once this page
        // initializes.
        Groups.AddItemWithoutActivation(AccessControlViewModel = _viewModelFactory.CreateAccessControlViewModel());
    }

    public AccessControlViewModel AccessControlViewModel { get; }

    protected override Task OnInitializeAsync()
    {
        // A vault with no entries loads an empty list.
        AccessControlViewModel.Load(ParentVaultPropertiesViewModel.Vault.AccessControlEntries ?? []);
        // Subscribed after Load, so only later entry edits update HasChanges, which copies the
        // child's flag rather than just setting it to true.
        AccessControlViewModel.HasEntriesChanges += (_, _) => HasChanges = AccessControlViewModel.HasChanges;
        return Task.CompletedTask;
    }

    public override Task OnSaveAsync(UpdateVault updateVault)
    {
        // HasValue true sends the complete current list, replacing the vault's entries as a whole.
        updateVault.NewAccessControlEntries = new AccessControlEntryListUpdateValue
        {
            HasValue = true,
            Value = AccessControlViewModel.GetEntries()
        };
        
        return Task.CompletedTask;
    }
}
