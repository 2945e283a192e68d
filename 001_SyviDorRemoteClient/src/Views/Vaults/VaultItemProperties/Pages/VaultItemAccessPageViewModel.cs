/*
 * Hosts an access-control editor for an entry's rights. The page copies the editor's change state
 * into its own HasChanges and puts the editor's entry list into the update request.
 */
using System.Threading.Tasks;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.ViewComponents;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public class VaultItemAccessPageViewModel : PropertiesPageViewModel
{
    private readonly IViewModelFactory _viewModelFactory;

    public VaultItemAccessPageViewModel(IViewModelFactory viewModelFactory)
    {
        _viewModelFactory = viewModelFactory;
        DisplayName = Texts.VaultItemAccessPageView_Title;
        Glyph = ResourcesHelper.GetImage(Resource.Rights);
        // The editor is created once here and added to Groups without activating it; the same
        // instance stays exposed through AccessControlViewModel.
        Groups.AddItemWithoutActivation(AccessControlViewModel = _viewModelFactory.CreateAccessControlViewModel());        
    }

    public AccessControlViewModel AccessControlViewModel { get; }
    
    protected override Task OnInitializeAsync()
    {
        // A missing entry list is loaded as an empty collection, so Load always receives a list.
        AccessControlViewModel.Load(ParentVaultItemPropertiesViewModel!.VaultItem.AccessControlEntries ?? []);
        // Each time the editor's entries change, the page's HasChanges is set to the editor's own
        // HasChanges.
        AccessControlViewModel.HasEntriesChanges += (_, _) => HasChanges = AccessControlViewModel.HasChanges;
        return Task.CompletedTask;
    }

    public override Task OnSaveAsync(UpdateVaultItem updateVaultItem)
    {
        // The full list from GetEntries is sent on every save with HasValue = true.
        updateVaultItem.NewAccessControlEntries = new AccessControlEntryListUpdateValue()
        {
            HasValue = true,
            Value = AccessControlViewModel.GetEntries()
        };
        return Task.CompletedTask;
    }
}
