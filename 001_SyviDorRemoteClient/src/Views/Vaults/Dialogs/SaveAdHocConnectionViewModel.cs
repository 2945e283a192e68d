/*
 * Collects a name and a target vault folder for a quickly opened connection, and saves it as a
 * vault item. Ok reads the vault and folder ids from the selector child, which is only created in
 * OnInitializeAsync. It then creates the item from the connection Args and, if a private key or
 * port was given, sends a second update to the new item. Finally it closes the dialog with a true
 * result and broadcasts a VaultItemChangedMessage.
 */
using System;
using System.Threading.Tasks;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Messengers;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.ViewComponents;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public partial class SaveAdHocConnectionViewModel : Screen
{
    private readonly CommandFactory _commandFactory;
    private readonly IVaultApiService _vaultApiService;
    private readonly IVaultItemApiService _vaultItemApiService;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IMessenger _messenger;
    private readonly Args _args;

    public SaveAdHocConnectionViewModel(
        CommandFactory commandFactory,
        IVaultApiService vaultApiService,
        IVaultItemApiService vaultItemApiService,
        IViewModelFactory viewModelFactory,
        IMessenger messenger,
        Args args
        )
    {
        _commandFactory = commandFactory;
        _vaultApiService = vaultApiService;
        _vaultItemApiService = vaultItemApiService;
        _viewModelFactory = viewModelFactory;
        _messenger = messenger;
        _args = args;

        // Whether the command can run is decided by CanOk.
        OkCommand = _commandFactory.Create(Ok, CanOk).HandleExceptions();

        DisplayName = Texts.SaveAdHocConnectionView_Title;
    }

    /// <summary>
    /// Stays null until Ok runs. It is set after creation and replaced by the updated item when the
    /// follow-up update is sent.
    /// </summary>
    public VaultItem? CreatedVaultItem { get; private set; }

    public String? Name
    {
        get => GetValue<String?>();
        set => SetValue(value);
    }

    public SelectVaultChildViewModel SelectVaultChildViewModel
    {
        get => GetValue<SelectVaultChildViewModel>();
        private set => SetValue(value);
    }

    public Command OkCommand { get; }

    private bool CanOk() => !string.IsNullOrWhiteSpace(Name) && SelectVaultChildViewModel?.SelectedItemIds is { VaultId: not null };

    private async Task Ok()
    {
        // Assumes the selector has a selection, because the null-forgiving Value throws if
        // SelectedItemIds is null. The third id is discarded.
        var (selectedVaultId, selectedVaultFolderId, _) = SelectVaultChildViewModel.SelectedItemIds!.Value;

        var createdVaultItem = await _vaultItemApiService.CreateNewVaultItem(new CreateVaultItem
        {
            VaultId = selectedVaultId,
            VaultFolderId = selectedVaultFolderId,
            Name = Name!,
            Type = _args.Type,
            Url = _args.Url,
            Host = _args.Host,
            Domain = _args.Domain,
            Username = _args.Username,
            Password = _args.Password,
        });
        CreatedVaultItem = createdVaultItem;

        // The create request sets no private key or port, so these go in a follow-up update on the
        // new item's id. HasValue = true marks each of these fields as set.
        if (_args.PrivateKey is not null || _args.Port is not null)
        {
            var updateVaultItem = new UpdateVaultItem();
            if (_args.PrivateKey is not null)
            {
                updateVaultItem.NewSshCredential = new UpdateSshCredentialUpdateValue
                {
                    HasValue = true,
                    Value = new UpdateSshCredential
                    {
                        NewPrivateKey = _args.PrivateKey.ToFileUpdateValue(),
                    },
                };
            }

            if (_args.Port is not null)
            {
                updateVaultItem.NewPort = new Int32NullableUpdateValue
                {
                    HasValue = true,
                    Value = _args.Port.Value,
                };
            }

            // If this call fails, the item already exists and CreatedVaultItem keeps the result of
            // the create call.
            createdVaultItem = await _vaultItemApiService.UpdateVaultItem(CreatedVaultItem.Id, updateVaultItem);
            CreatedVaultItem = createdVaultItem;
        }

        await TryCloseMe(true);

        // Sent only after the dialog has been closed, with null as its argument.
        _messenger.Send<VaultItemChangedMessage>(new VaultItemChangedMessage(null));
    }

    protected override async Task OnInitializeAsync()
    {
        // The selector is created here rather than in the constructor, with null passed in, and is
        // added to Groups.
        await Groups.AddItem(SelectVaultChildViewModel = _viewModelFactory.CreateSelectVaultChildViewModel(null));
    }

    public record Args(
        VaultItemType Type,
        String Host,
        Int32? Port,
        String Url,
        String? Domain,
        String? Username,
        String? Password,
        Themes.Controls.PrivateKeyContainer? PrivateKey);
}
