/*
 * Moves a selection of vault folders and items to a vault or folder chosen in an embedded
 * selector. The constructor sorts the selection into a kind, a title and, for a single entry, a
 * name, and these drive the Show* flags. OnInitializeAsync then creates the selector, and its
 * current choice decides through CanOk whether OkCommand is enabled. Ok sends one update request
 * per selected entry in list order, then broadcasts VaultChangedMessage and closes the dialog with
 * a true result.
 */
using System.Windows;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Messengers;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.ViewComponents;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public class MoveVaultChildViewModel : Screen
{
    private readonly IViewModelFactory _viewModelFactory;
    private readonly CommandFactory _commandFactory;
    private readonly IVaultItemApiService _vaultItemApiService;
    private readonly IVaultFolderApiService _vaultFolderApiService;
    private readonly IMessenger _messenger;
    private readonly Args _args;

    public MoveVaultChildViewModel(
        IViewModelFactory viewModelFactory,
        CommandFactory commandFactory,
        IVaultItemApiService vaultItemApiService,
        IVaultFolderApiService vaultFolderApiService,
        IMessenger messenger,
        Args args
    )
    {
        _viewModelFactory = viewModelFactory;
        _commandFactory = commandFactory;
        _vaultItemApiService = vaultItemApiService;
        _vaultFolderApiService = vaultFolderApiService;
        _messenger = messenger;
        // The switch that follows tests the mixed case first, so one folder plus three items gets
        // FolderAndItem and no name. An empty list fails the first arm and both Count 1 arms but
        // satisfies All, so it lands on the Folder type with the plural folders title.
        _args = args;

        (Type, DisplayName, Name) = args.Items switch
        {
            var f when f.Any(f => f.MoveObjectType == MoveObjectType.Folder) && f.Any(f => f.MoveObjectType == MoveObjectType.Item)
                => (MoveObjectType.FolderAndItem, Texts.MoveVaultChildView_Title_FolderAndItem, null),
            { Count: 1 } f when f.All(f => f.MoveObjectType == MoveObjectType.Folder)
                => (MoveObjectType.Folder, Texts.MoveVaultChildView_Title_Folder, f.Single().Name),
            var f when f.All(f => f.MoveObjectType == MoveObjectType.Folder)
                => (MoveObjectType.Folder, Texts.MoveVaultChildView_Title_Folders, null),
            { Count: 1 } f when f.All(f => f.MoveObjectType == MoveObjectType.Item)
                => (MoveObjectType.Item, Texts.MoveVaultChildView_Title_Item, f.Single().Name),
            var f when f.All(f => f.MoveObjectType == MoveObjectType.Item)
                => (MoveObjectType.Item, Texts.MoveVaultChildView_Title_Items, null),
            _ => throw new ArgumentOutOfRangeException(nameof(args)),
        };

        // CanOk reads the selector that OnInitializeAsync creates, so the property must be
        // assigned before the command's state is queried.
        OkCommand = commandFactory.Create(Ok, CanOk).HandleExceptions();
    }

    public MoveObjectType Type { get; }

    /// <summary>
    /// Null unless exactly one folder or one item is selected; the Show* flags use that to choose
    /// singular or plural wording.
    /// </summary>
    public string Name { get; }

    public SelectVaultChildViewModel SelectVaultChildViewModel
    {
        get => GetValue<SelectVaultChildViewModel>();
        private set => SetValue(value);
    }

    public bool ShowSingleFolder => (Type == MoveObjectType.Folder) && Name is not null;
    public bool ShowMultipleFolders => (Type == MoveObjectType.Folder) && Name is null;
    public bool ShowSingleItem => (Type == MoveObjectType.Item) && Name is not null;
    public bool ShowMultipleItems => (Type == MoveObjectType.Item) && Name is null;
    public bool ShowMixed => Type == MoveObjectType.FolderAndItem;

    public Command OkCommand { get; }

    private bool CanOk()
    {
        // SelectedItemIds is a nullable triple, so a null selection fails this pattern and
        // disables OK. The second element is the target parent folder.
        if (SelectVaultChildViewModel.SelectedItemIds is not (_, var parentFolderId, _))
            return false;

        // Folders may go to a vault with no parent folder, but any item needs a folder target. For
        // example, two folders plus one item with parentFolderId null keeps OK disabled.
        if (_args.Items.Any(f => f.MoveObjectType == MoveObjectType.Item) && parentFolderId == null)
            return false;

        return true;
    }

    private async Task Ok()
    {
        // CanOk has already required a non-null selection, so Value is read directly.
        var selectedItemIds = SelectVaultChildViewModel.SelectedItemIds!.Value;

        // Requests are awaited one at a time. If one throws, the loop stops, earlier requests have
        // already been sent, and the message and close below are skipped.
        foreach (var (id, _, type) in _args.Items)
        {
            switch (type)
            {
                case MoveObjectType.Folder:
                    // The first element of the selection becomes the target vault and the second
                    // the parent folder, with HasValue set on the NewVault update.
                    await _vaultFolderApiService.UpdateVaultFolder(id,
                        new UpdateVaultFolder
                        {
                            NewVault = new UpdateVaultFolderVaultUpdateValue
                            {
                                HasValue = true,
                                Value = new UpdateVaultFolderVault
                                {
                                    VaultId = selectedItemIds.Item1!,
                                    ParentFolderId = selectedItemIds.Item2
                                }
                            }
                        });
                    break;
                case MoveObjectType.Item:
                    await _vaultItemApiService.UpdateVaultItem(id,
                        new UpdateVaultItem
                        {
                            NewVault = new UpdateVaultItemVaultUpdateValue
                            {
                                HasValue = true,
                                Value = new UpdateVaultItemVault
                                {
                                    VaultId = selectedItemIds.Item1!,
                                    VaultFolderId = selectedItemIds.Item2
                                }
                            }
                        });
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        // A single message covers the whole batch and is sent only after every request has
        // completed.
        _messenger.Send(new VaultChangedMessage());
        await TryCloseMe(true);
    }

    protected override async Task OnInitializeAsync()
    {
        // Only the ids of folders being moved are passed to the selector factory; item ids are
        // not.
        var selectedVaultFolderIds = _args.Items
            .Where(f => f.MoveObjectType == MoveObjectType.Folder)
            .Select(f => f.Id).ToArray();

        // The assignment inside the call stores the selector and adds it to Groups in one step.
        await Groups.AddItem(
            SelectVaultChildViewModel = _viewModelFactory.CreateSelectVaultChildViewModel(selectedVaultFolderIds)
        );
    }

    /// <summary>
    /// Ok deconstructs this record positionally as id, name and type.
    /// </summary>
    public record MoveItem(string Id, string Name, MoveObjectType MoveObjectType);

    public record Args(IReadOnlyList<MoveItem> Items);
}
