/*
 * Access-rights page: it loads the folder's access control entries from the parent dialog's
 * VaultFolder into an AccessControlViewModel. It mirrors that component's change state into the
 * page's HasChanges, and on save it writes the complete entry list into the shared update request.
 */
using System.Threading.Tasks;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.ViewComponents;

namespace SyviDor.Remote.Client.Views.Vaults.VaultFolderProperties.Pages
{
    public class VaultFolderAccessPageViewModel : PropertiesPageViewModel
    {
        private readonly IViewModelFactory _viewModelFactory;

        public VaultFolderAccessPageViewModel(IViewModelFactory viewModelFactory)
        {
            _viewModelFactory = viewModelFactory;

            DisplayName = Texts.VaultFolderAccessPageView_Title;
            Glyph = Resource.Rights.GetImage();

            // The access control component is a child that stays inactive, and it is created once
            // per page instance.
            Groups.AddItemWithoutActivation(AccessControlViewModel = _viewModelFactory.CreateAccessControlViewModel());
        }

        public AccessControlViewModel AccessControlViewModel { get; }

        protected override Task OnInitializeAsync()
        {
            // A folder with null entries loads as an empty list.
            AccessControlViewModel.Load(ParentVaultFolderPropertiesViewModel.VaultFolder!.AccessControlEntries ?? []);

            AccessControlViewModel.HasEntriesChanges += (_, _) =>
            {
                HasChanges = AccessControlViewModel.HasChanges;
            };

            return Task.CompletedTask;
        }

        public override Task OnSaveAsync(UpdateVaultFolder updateVaultFolder)
        {
            // HasValue marks the list as set, and the full list from GetEntries is always sent,
            // not just the edited entries.
            updateVaultFolder.NewAccessControlEntries = new AccessControlEntryListUpdateValue()
            {
                HasValue = true,
                Value = AccessControlViewModel.GetEntries()
            };

            return Task.CompletedTask;
        }
    }
}
