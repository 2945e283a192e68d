/*
 * Creates a folder inside a vault, under the parent folder given in Args, from a single name
 * field. Ok is enabled only for a non-blank name. It sends the trimmed name to the server, keeps
 * the returned folder in CreatedVaultFolder, closes the dialog, and then broadcasts a change
 * message that carries the new folder's Id.
 */
using System.Threading.Tasks;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Messengers;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public class CreateVaultFolderViewModel : Screen
{
    private readonly CommandFactory _commandFactory;
    private readonly IVaultFolderApiService _vaultFolderApiService;
    private readonly IMessenger _messenger;
    private readonly Args _args;

    public CreateVaultFolderViewModel(CommandFactory commandFactory,
        IVaultFolderApiService vaultFolderApiService,
        IMessenger messenger,
        Args args)
    {
        _commandFactory = commandFactory;
        _vaultFolderApiService = vaultFolderApiService;
        _messenger = messenger;
        _args = args;

        DisplayName = Texts.CreateVaultFolderView_Title;

        OkCommand = commandFactory.Create(Ok, CanOk)
            .HandleExceptions();
    }
    
    public VaultFolder CreatedVaultFolder { get; private set; }

    public string VaultFolderName
    {
        get => GetValue<string>();
        set => SetValue(value);
    }
    
    public Command OkCommand { get; }
    
    /// <summary>
    /// Null, empty and whitespace-only names such as "   " keep Ok disabled.
    /// </summary>
    private bool CanOk() => !string.IsNullOrWhiteSpace(VaultFolderName);

    private async Task Ok()
    {
        // Trimming turns "  Docs " into "Docs", and CanOk guarantees that something non-blank
        // remains after the trim.
        var createdVaultFolder = await _vaultFolderApiService.CreateVaultFolder(new CreateVaultFolder
        {
            Name = VaultFolderName.Trim(),
            VaultId = _args.VaultId,
            ParentFolderId = _args.ParentFolderId
        });
        CreatedVaultFolder = createdVaultFolder;

        await TryCloseMe(true);
        // The change message is sent only after TryCloseMe returns, and it uses the Id of the
        // folder the server returned.
        _messenger.Send(new VaultFolderChangedMessage(CreatedVaultFolder.Id));
    }

    public record Args(string VaultId, string ParentFolderId);
}
