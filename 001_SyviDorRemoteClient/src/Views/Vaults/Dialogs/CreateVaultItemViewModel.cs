/*
 * Collects a name, a type and connection details for a new vault entry, and then opens the
 * properties dialog for the entry it created. Initialization fills the type list that the view's
 * combo box binds to: first the built-in kinds, then one choice for each extra app on the server.
 * Ok stores the created item, closes the dialog and broadcasts a change message. Closing checks
 * that stored item to decide whether the properties dialog follows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.Messengers;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.Views.Vaults.VaultItemProperties;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public class CreateVaultItemViewModel : Screen
{
    private readonly CommandFactory _commandFactory;
    private readonly IVaultItemApiService _vaultItemApiService;
    private readonly IAdditionalAppApiService _additionalAppApiService;
    private readonly IDialogService _dialogService;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IMessenger _messenger;
    private readonly Args _args;

    public CreateVaultItemViewModel(CommandFactory commandFactory,
        IVaultItemApiService vaultItemApiService,
        IAdditionalAppApiService additionalAppApiService,
        IDialogService dialogService,
        IViewModelFactory viewModelFactory,
        IMessenger messenger,
        Args args)
    {
        _commandFactory = commandFactory;
        _vaultItemApiService = vaultItemApiService;
        _additionalAppApiService = additionalAppApiService;
        _dialogService = dialogService;
        _viewModelFactory = viewModelFactory;
        _messenger = messenger;
        _args = args;

        DisplayName = Texts.CreateVaultItemView_Title;

        OkCommand = commandFactory.Create(Ok, CanOk)
            .HandleExceptions();
    }
    
    public VaultItem CreatedVaultItem { get; private set; }

    /// <summary>
    /// Stays empty until OnInitializeAsync fills it, so the combo box offers no types before then.
    /// </summary>
    public SyviDorObservableCollection<VaultItemTypeSelection> VaultItemTypes { get; } = new();

    /// <summary>
    /// Name and SelectedVaultItemType are the only properties here with Required attributes, and
    /// CanOk relies on HasErrors to reflect them.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
    public string Name
    {
        get => GetValue<string>();
        set => SetValue(value);
    }
    
    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
    public VaultItemTypeSelection SelectedVaultItemType
    {
        get => GetValue<VaultItemTypeSelection>();
        set => SetValue(value);
    }
    
    /// <summary>
    /// Host, Url, TeamViewerID and SupremoID are optional. Ok sends all four whatever type is
    /// selected, so a value typed for another type goes along too.
    /// </summary>
    public string Host
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public string Url
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public string TeamViewerID
    {
        get => GetValue<string>();
        set => SetValue(value);
    }
    
    public string SupremoID
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public Command OkCommand { get; }
    
    private bool CanOk() => !HasErrors();

    private async Task Ok()
    {
        // Name is sent as entered, without the trimming that the vault and folder dialogs apply.
        // An extra-app choice sends AdditionalApp as its Type and the app's Id as its
        // AdditionalAppId, while built-in kinds send a null AdditionalAppId.
        var createdVaultItem = await _vaultItemApiService.CreateNewVaultItem(new CreateVaultItem
        {
            VaultId = _args.VaultId,
            VaultFolderId = _args.ParentFolderId,
            Name = Name,
            Type = SelectedVaultItemType.Type,
            AdditionalAppId = SelectedVaultItemType.AdditionalAppId,
            Host = Host,
            Url = Url,
            TeamViewerID = TeamViewerID,
            SupremoID = SupremoID
        });
        // Assigned before closing, because OnCloseAsync treats a non-null CreatedVaultItem as the
        // sign that an entry was created.
        CreatedVaultItem = createdVaultItem;

        await TryCloseMe(true);
        _messenger.Send(new VaultItemChangedMessage(CreatedVaultItem.Id));
    }

    protected override async Task OnInitializeAsync()
    {
        await base.OnInitializeAsync();
        // If fetching the extra apps throws, ReplaceAllWith is never reached and the list stays
        // empty.
        VaultItemTypes.ReplaceAllWith(await GetAllVaultItemTypes());
    }

    protected override async Task OnCloseAsync()
    {
        // Only Ok sets CreatedVaultItem, so closing without creating an entry skips the properties
        // dialog.
        if (CreatedVaultItem is not null)
        {
            var vaultItemPropertiesViewModel = _viewModelFactory.CreateVaultItemPropertiesViewModel(CreatedVaultItem.Id);
            await _dialogService.ShowDialog(vaultItemPropertiesViewModel);
        }
    }

    private async Task<List<VaultItemTypeSelection>> GetAllVaultItemTypes()
    {
        // Built-ins come first, in fixed order. With two extra apps on the server the list holds
        // nine entries, and the apps follow in the order the server returns them.
        var items = new List<VaultItemTypeSelection>
        { 
            new(VaultItemType.Rdp, null, Texts.CreateVaultItemView_Type_Rdp),
            new(VaultItemType.Ssh, null, Texts.CreateVaultItemView_Type_Ssh),
            new(VaultItemType.Vnc, null, Texts.CreateVaultItemView_Type_Vnc),
            new(VaultItemType.Website, null, Texts.CreateVaultItemView_Type_Website),
            new(VaultItemType.TeamViewer, null, Texts.CreateVaultItemView_Type_TeamViewer),
            new(VaultItemType.Supremo, null, Texts.CreateVaultItemView_Type_Supremo),
            new(VaultItemType.FileBrowser, null, Texts.CreateVaultItemView_Type_FileBrowser),
        };
      
        var additionalApps = await _additionalAppApiService.GetAdditionalApps();
        foreach (var additionalApp in additionalApps)
        {
            // An app with no name is still listed, with an empty display name.
            items.Add(new VaultItemTypeSelection(VaultItemType.AdditionalApp, additionalApp.Id, additionalApp.Name ?? string.Empty));
        }

        return items;
    }

    public record Args(string VaultId, string ParentFolderId);
}

public record VaultItemTypeSelection(VaultItemType Type, string? AdditionalAppId, string DisplayName);
