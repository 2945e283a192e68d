/*
 * Shows and edits one vault item's properties as a set of pages chosen by the item's type. On
 * initialization it loads the item and its edit right by id, then builds the page list, with only
 * one page active at a time. On save every initialized page writes its part into one shared
 * UpdateVaultItem, which is sent in a single API call before the dialog closes and a change
 * message goes out. Closing with unsaved page changes first asks whether to save.
 */
using System.Collections.Generic;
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

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties;

public class VaultItemPropertiesViewModel : Screen
{
    private readonly CommandFactory _commandFactory;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IVaultItemApiService _vaultItemApiService;
    private readonly IMessenger _messenger;
    private readonly IDialogService _dialogService;
    /// <summary>
    /// Carries the id of the item to load and is read once, in OnInitializeAsync.
    /// </summary>
    private readonly Args _args;

    public VaultItemPropertiesViewModel(CommandFactory commandFactory, IViewModelFactory viewModelFactory, IVaultItemApiService vaultItemApiService, IMessenger messenger, IDialogService dialogService, Args args)
    {
        _commandFactory = commandFactory;
        _viewModelFactory = viewModelFactory;
        _vaultItemApiService = vaultItemApiService;
        _messenger = messenger;
        _dialogService = dialogService;
        _args = args;
        Pages = Groups.Add<PropertiesPageViewModel>(nameof(Pages), GroupActivation.SingleActive);
        SaveCommand = _commandFactory.Create(Save, CanSave).HandleExceptions();
    }

    public ScreenGroup<PropertiesPageViewModel> Pages { get; }

    public VaultItem VaultItem
    {
        get => GetValue<VaultItem>(nameof(VaultItem));
        private set => SetValue(value, nameof(VaultItem));
    }

    public bool ReadOnly
    {
        get => GetValue<bool>(nameof(ReadOnly));
        private set => SetValue(value, nameof(ReadOnly));
    }

    public Command SaveCommand { get; }

    /// <summary>
    /// Checks every page, not only initialized ones, so any page that reports errors disables
    /// saving.
    /// </summary>
    private bool CanSave()
    {
        return Pages.Items.All(f => !f.HasErrors());
    }

    private async Task Save()
    {
        var updateVaultItem = new UpdateVaultItem();
        // Pages that were never initialized are skipped and add nothing to the update object, so
        // their fields are left out of the request.
        foreach (var page in Pages.Items.Where(f => f.IsInitialized))
        {
            await page.OnSaveAsync(updateVaultItem);
        }

        await _vaultItemApiService.UpdateVaultItem(VaultItem.Id, updateVaultItem);

        // Change flags are cleared only after the API call returns, so if it throws the pages keep
        // them. Clearing them before TryCloseMe means OnCloseAsync then finds no changes and does
        // not ask again.
        foreach (var page in Pages.Items.Where(f => f.IsInitialized))
        {
            page.HasChanges = false;
        }

        await TryCloseMe(true);
        _messenger.Send(new VaultItemChangedMessage(null));
    }

    protected override async Task OnInitializeAsync()
    {
        (var vaultItem, var allowEdit) = await _vaultItemApiService.GetVaultItem(_args.VaultItemId);
        // VaultItem and ReadOnly are set before any page is created because pages read the item
        // from this parent; AdditionalAppPageViewModel, for example, casts it to its own type.
        VaultItem = vaultItem;
        ReadOnly = !allowEdit;

        DisplayName = Texts.VaultItemPropertiesView_Title.Format(VaultItem.Name);

        var pages = new List<PropertiesPageViewModel>();

        // The general page always comes first and the access and session log pages always last,
        // with the type's pages between them. For example, an SSH item gets general, SSH, SSH
        // extra, access and session logs. A type that matches no branch gets only those three
        // shared pages.
        pages.Add(_viewModelFactory.CreateVaultItemGeneralPageViewModel());
        if (VaultItem is VaultItemRdp)
        {
            pages.Add(_viewModelFactory.CreateRemoteDesktopPageViewModel());
            pages.Add(_viewModelFactory.CreateRemoteDesktopDisplayPageViewModel());
            pages.Add(_viewModelFactory.CreateRemoteDesktopHardwarePageViewModel());
            pages.Add(_viewModelFactory.CreateRemoteDesktopExperiencePageViewModel());
            pages.Add(_viewModelFactory.CreateRemoteDesktopGatewayPageViewModel());
            pages.Add(_viewModelFactory.CreateRemoteDesktopExtraPageViewModel());
        }
        else if (VaultItem is VaultItemSsh)
        {
            pages.Add(_viewModelFactory.CreateSshPageViewModel());
            pages.Add(_viewModelFactory.CreateSshExtraPageViewModel());
        }
        else if (VaultItem is VaultItemVnc)
        {
            pages.Add(_viewModelFactory.CreateVncPageViewModel());
        }
        else if (VaultItem is VaultItemWebsite)
        {
            pages.Add(_viewModelFactory.CreateWebsitePageViewModel());
            pages.Add(_viewModelFactory.CreateWebsiteExtraPageViewModel());
        }
        else if (VaultItem is VaultItemTeamViewer)
        {
            pages.Add(_viewModelFactory.CreateTeamViewerPageViewModel());
        }
        else if (VaultItem is VaultItemSupremo)
        {
            pages.Add(_viewModelFactory.CreateSupremoPageViewModel());
        }
        else if (VaultItem is VaultItemAdditionalApp)
        {
            pages.Add(_viewModelFactory.CreateAdditionalAppPageViewModel());
        }
        else if (VaultItem is VaultItemFileBrowser)
        {
            pages.Add(_viewModelFactory.CreateFileBrowserPageViewModel());
        }
        pages.Add(_viewModelFactory.CreateVaultItemAccessPageViewModel());
        pages.Add(_viewModelFactory.CreateSessionLogsPageViewModel());

        await Pages.AddItems(pages);
        // Activates the general page, which is always first in the list.
        await Pages.ActivateItem(pages.First());
    }

    protected override async Task OnCloseAsync()
    {
        // Any page with pending changes triggers the prompt. Declining discards them and the close
        // goes ahead anyway.
        if (Pages.Items.Any(f => f.HasChanges))
        {
            var saveChanges = await PageItemsPropertiesHelper.AskToSaveOrDiscardChanges(_dialogService);
            if (saveChanges && CanSave())
            {
                await Save();
            }
        }
        await base.OnCloseAsync();
    }

    public record Args(string VaultItemId);
}
