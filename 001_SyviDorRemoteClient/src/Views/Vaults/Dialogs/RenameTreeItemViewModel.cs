/*
 * Renames a vault, folder or item, or duplicates an item or folder under a new name, depending on
 * the Type in Args. The constructor picks the title from that Type and seeds the editable Name
 * with args.Name. OkCommand stays disabled while Name is blank. Ok trims the name, sends one
 * request to the service matching the type, broadcasts a change message and closes the dialog with
 * a true result.
 */
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Messengers;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public class RenameTreeItemViewModel : Screen
{
    private readonly CommandFactory _commandFactory;
    private readonly IVaultApiService _vaultApiService;
    private readonly IVaultFolderApiService _vaultFolderApiService;
    private readonly IVaultItemApiService _vaultItemApiService;
    private readonly IMessenger _messenger;
    private readonly Args _args;

    public RenameTreeItemViewModel(
        CommandFactory commandFactory,
        IVaultApiService vaultApiService,
        IVaultFolderApiService vaultFolderApiService,
        IVaultItemApiService vaultItemApiService,
        IMessenger messenger,
        Args args
    )
    {
        _commandFactory = commandFactory;
        _vaultApiService = vaultApiService;
        _vaultFolderApiService = vaultFolderApiService;
        _vaultItemApiService = vaultItemApiService;
        _messenger = messenger;
        _args = args;

        // Any Type outside these five values throws here, so Ok's switch only ever sees these
        // five.
        DisplayName = args.Type switch
        {
            RenameObjectType.Vault => Texts.RenameTreeItemView_Title_Vault,
            RenameObjectType.Folder => Texts.RenameTreeItemView_Title_Folder,
            RenameObjectType.Item => Texts.RenameTreeItemView_Title_Item,
            RenameObjectType.DuplicateItem => Texts.RenameTreeItemView_Title_DuplicateItem,
            RenameObjectType.DuplicateFolder => Texts.RenameTreeItemView_Title_DuplicateFolder,
            _ => throw new ArgumentOutOfRangeException(nameof(Type), args.Type, null)
        };
        Id = args.Id;
        Type = args.Type;
        // Name is stored through SetValue, so the editor starts out showing args.Name.
        Name = args.Name;
        OkCommand = commandFactory.Create(Ok, CanOk).HandleExceptions();
    }

    public string Id { get; }

    public RenameObjectType Type { get; }

    public string Name
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public Command OkCommand { get; }

    /// <summary>
    /// Input that is only whitespace, such as three spaces, keeps OK disabled. Surrounding spaces
    /// on a valid name are removed in Ok.
    /// </summary>
    private bool CanOk() => !string.IsNullOrWhiteSpace(Name);

    private async Task Ok()
    {
        // Each branch sends its request before its message. If the request throws, no message is
        // sent and the dialog stays open.
        switch (Type)
        {
            case RenameObjectType.Vault:
                await _vaultApiService.UpdateVault(Id, new UpdateVault
                {
                    NewName = new StringUpdateValue
                    {
                        HasValue = true,
                        Value = Name.Trim()
                    }
                });
                _messenger.Send(new VaultChangedMessage());
                break;
            case RenameObjectType.Folder:
                await _vaultFolderApiService.UpdateVaultFolder(Id, new UpdateVaultFolder
                {
                    NewName = new StringUpdateValue
                    {
                        HasValue = true,
                        Value = Name.Trim()
                    }
                });
                _messenger.Send(new VaultFolderChangedMessage());
                break;
            case RenameObjectType.Item:
                await _vaultItemApiService.UpdateVaultItem(Id, new UpdateVaultItem
                {
                    NewName = new StringUpdateValue
                    {
                        HasValue = true,
                        Value = Name.Trim()
                    }
                });
                _messenger.Send(new VaultItemChangedMessage());
                break;
            case RenameObjectType.DuplicateItem:
                // Duplication passes the trimmed name directly instead of wrapping it in a
                // StringUpdateValue.
                await _vaultItemApiService.DuplicateVaultItem(Id, new DuplicateVaultItem
                {
                    NewName = Name.Trim()
                });
                _messenger.Send(new VaultItemChangedMessage());
                break;
            case RenameObjectType.DuplicateFolder:
                await _vaultFolderApiService.DuplicateVaultFolder(Id, new DuplicateVaultFolder
                {
                    NewName = Name.Trim()
                });
                // Duplicating a folder sends VaultChangedMessage, not the
                // VaultFolderChangedMessage that a folder rename sends.
                _messenger.Send(new VaultChangedMessage());
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        await TryCloseMe(true);
    }

    /// <summary>
    /// Id identifies the vault, folder or item selected by Type, and Name is the initial text.
    /// </summary>
    public record Args(RenameObjectType Type, string Id, string Name);
}
