/*
 * Runs the vault properties dialog. It fetches the vault and the caller's rights, then hosts a
 * general page and an access page in a single-active page group. On save, each initialized page
 * writes its part into a shared UpdateVault, which is sent in a single API call. The dialog then
 * closes and broadcasts a VaultChangedMessage. Closing with unsaved page changes asks whether to
 * save first.
 */
using System.Windows.Controls;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.Messengers;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.Views.Vaults.VaultProperties.Pages;
using SyviDor.Remote.Shared.Extensions;
using UserControl = System.Windows.Controls.UserControl;

namespace SyviDor.Remote.Client.Views.Vaults.VaultProperties;

public class VaultPropertiesViewModel : Screen
{
    /// <summary>
    /// Identifies the vault to load; supplied when the dialog is created.
    /// </summary>
    public record Args(string VaultId);

    private readonly CommandFactory _commandFactory;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IVaultApiService _vaultApiService;
    private readonly IMessenger _messenger;
    private readonly IDialogService _dialogService;
    private readonly Args _args;

    public VaultPropertiesViewModel(CommandFactory commandFactory,
        IViewModelFactory viewModelFactory,
        IVaultApiService vaultApiService,
        IMessenger messenger,
        IDialogService dialogService,
        Args args)
    {
        _commandFactory = commandFactory;
        _viewModelFactory = viewModelFactory;
        _vaultApiService = vaultApiService;
        _messenger = messenger;
        _dialogService = dialogService;
        _args = args;

        Pages = Groups.Add<PropertiesPageViewModel>(nameof(Pages), GroupActivation.SingleActive);

        SaveCommand = _commandFactory.Create(Save, CanSave).HandleExceptions();
    }

    public ScreenGroup<PropertiesPageViewModel> Pages { get; }

    public Vault Vault
    {
        get => GetValue<Vault>();
        private set => SetValue(value);
    }

    public bool ReadOnly
    {
        get => GetValue<bool>();
        private set => SetValue(value);
    }

    public Command SaveCommand { get; }

    // For some reason we can't pass CanSave to parent, so we implement the method in this viewmodel.
    private bool CanSave() => ReadOnly == false && Pages.Items.All(f => f.HasErrors() == false);

    private async Task Save()
    {
        var updateVault = new UpdateVault();

        // Pages never opened were not initialized and so add nothing; their fields stay as a new
        // UpdateVault has them.
        foreach (var item in Pages.Items.Where(f => f.IsInitialized))
        {
            await item.OnSaveAsync(updateVault);
        }

        await _vaultApiService.UpdateVault(Vault.Id, updateVault);

        // Cleared before closing so OnCloseAsync finds no pending changes and does not ask to save
        // again.
        foreach (var item in Pages.Items.Where(f => f.IsInitialized))
        {
            item.HasChanges = false;
        }

        // NOTE: Vault node is updated when we process the message
        await TryCloseMe(true);

        _messenger.Send(new VaultChangedMessage(null));
    }

    protected override async Task OnInitializeAsync()
    {
        (var vault, bool hasFullControl) = await _vaultApiService.GetVault(_args.VaultId);
        Vault = vault;
        // Without full control the pages can still be viewed, but CanSave is always false.
        ReadOnly = !hasFullControl;

        DisplayName = Texts.VaultPropertiesView_Title.Format(Vault.Name);

        // Vault is set above before the pages exist, because each page reads it through its parent
        // during its own initialization.
        var vaultGeneralPageViewModel = _viewModelFactory.CreateVaultGeneralPageViewModel();
        var vaultAccessPageViewModel = _viewModelFactory.CreateVaultAccessPageViewModel();
        await Pages.AddItems([vaultGeneralPageViewModel, vaultAccessPageViewModel]);
        await Pages.ActivateItem(vaultGeneralPageViewModel);
    }

    protected override async Task OnCloseAsync()
    {
        // Pages never opened keep HasChanges false, so only pages the user visited can trigger the
        // prompt.
        if (Pages.Items.Any(f => f.HasChanges))
        {
            // A true answer saves first when saving is allowed; otherwise the dialog closes without saving.
            if (await PageItemsPropertiesHelper.AskToSaveOrDiscardChanges(_dialogService) && CanSave())
            {
                await Save();
            }
        }

        await base.OnCloseAsync();
    }
}
