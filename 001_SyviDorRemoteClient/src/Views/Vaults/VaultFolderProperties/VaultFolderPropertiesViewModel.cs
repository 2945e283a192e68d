/*
 * Drives the vault folder properties dialog. On initialization it loads the folder and its
 * writable flag from the server, sets the title, adds the general, credentials, gateway and access
 * pages, and shows the general page first. Saving asks every initialized page to write its edits
 * into one shared UpdateVaultFolder and sends that single request. It then clears each page's
 * change flag, closes the dialog and broadcasts a VaultFolderChangedMessage. Closing with pending
 * edits asks the user to save or discard first.
 */
using System.Linq;
using System.Threading.Tasks;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.Messengers;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Views.Vaults.VaultFolderProperties
{
    public class VaultFolderPropertiesViewModel : Screen
    {
        private readonly CommandFactory _commandFactory;
        private readonly IViewModelFactory _viewModelFactory;
        private readonly IVaultFolderApiService _vaultFolderApiService;
        private readonly IMessenger _messenger;
        private readonly IDialogService _dialogService;
        private readonly Args _args;

        public VaultFolderPropertiesViewModel(
            CommandFactory commandFactory,
            IViewModelFactory viewModelFactory,
            IVaultFolderApiService vaultFolderApiService,
            IMessenger messenger,
            IDialogService dialogService,
            Args args)
        {
            _commandFactory = commandFactory;
            _viewModelFactory = viewModelFactory;
            _vaultFolderApiService = vaultFolderApiService;
            _messenger = messenger;
            _dialogService = dialogService;
            _args = args;
            // Only one page is active at a time.
            Pages = Groups.Add<PropertiesPageViewModel>(nameof(Pages), GroupActivation.SingleActive);
            SaveCommand = _commandFactory.Create(Save, CanSave).HandleExceptions();
        }

        public ScreenGroup<PropertiesPageViewModel> Pages { get; }

        public VaultFolder? VaultFolder
        {
            get => GetValue<VaultFolder>();
            private set => SetValue(value);
        }

        public bool ReadOnly
        {
            get => GetValue<bool>();
            private set => SetValue(value);
        }

        public Command SaveCommand { get; }

        private bool CanSave()
        {
            // Save is allowed only while no page reports validation errors; with no pages yet, All
            // returns true.
            return Pages.Items.All(f => !f.HasErrors());
        }

        private async Task Save()
        {
            var updateVaultFolder = new UpdateVaultFolder();

            // Pages that were never initialized were never loaded, so they are skipped and the
            // fields they own stay unset in the request.
            foreach (var page in Pages.Items.Where(f => f.IsInitialized))
            {
                await page.OnSaveAsync(updateVaultFolder);
            }

            // VaultFolder is set in OnInitializeAsync, so Save relies on initialization having
            // finished.
            await _vaultFolderApiService.UpdateVaultFolder(VaultFolder!.Id, updateVaultFolder);

            foreach (var page in Pages.Items.Where(f => f.IsInitialized))
            {
                // The flags are cleared before closing so that the check in OnCloseAsync finds no
                // pending edits and does not prompt again.
                page.HasChanges = false;
            }

            await TryCloseMe(true);

            // Sent only after the update request and the close have both completed.
            _messenger.Send(new VaultFolderChangedMessage());
        }

        protected override async Task OnInitializeAsync()
        {
            var (vaultFolder, writable) = await _vaultFolderApiService.GetVaultFolder(_args.VaultFolderId);

            VaultFolder = vaultFolder;
            ReadOnly = writable == false;

            DisplayName = Texts.VaultFolderPropertiesView_Title.Format(VaultFolder.Name);

            var generalViewModel = _viewModelFactory.CreateVaultFolderGeneralPageViewModel();
            var credentialsViewModel = _viewModelFactory.CreateVaultFolderCredentialsPageViewModel();
            var rdpGatewayViewModel = _viewModelFactory.CreateVaultFolderRdpGatewayPageViewModel();
            var accessViewModel = _viewModelFactory.CreateVaultFolderAccessPageViewModel();

            // Pages read VaultFolder through their parent, so it is assigned before they are
            // added.
            await Pages.AddItems(generalViewModel, credentialsViewModel, rdpGatewayViewModel, accessViewModel);
            await Pages.ActivateItem(generalViewModel);
        }

        protected override async Task OnCloseAsync()
        {
            if (Pages.Items.Any(f => f.HasChanges))
            {
                // Choosing discard skips Save, and the edits are dropped when the dialog closes.
                var save = await PageItemsPropertiesHelper.AskToSaveOrDiscardChanges(_dialogService);

                if (save && CanSave())
                {
                    await Save();
                }
            }

            await base.OnCloseAsync();
        }

        public record Args(
            string VaultFolderId);
    }
}
