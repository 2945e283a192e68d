/*
 * Creates a new vault from a single name field. Ok is enabled only while the name is non-blank. It
 * sends the trimmed name, keeps the returned vault in CreatedVault, closes the dialog, and then
 * broadcasts the vault's Id in a VaultChangedMessage.
 */
using System.Threading.Tasks;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Messengers;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public class CreateVaultViewModel : Screen
{
    private readonly CommandFactory _commandFactory;
    private readonly IVaultApiService _vaultApiService;
    private readonly IMessenger _messenger;

    public CreateVaultViewModel(CommandFactory commandFactory,
        IVaultApiService vaultApiService,
        IMessenger messenger)
    {
        _commandFactory = commandFactory;
        _vaultApiService = vaultApiService;
        _messenger = messenger;

        DisplayName = Texts.CreateVaultView_Title;

        OkCommand = commandFactory.Create(Ok, CanOk)
            .HandleExceptions();
    }
    
    public Vault CreatedVault { get; private set; }

    public string VaultName
    {
        get => GetValue<string>();
        set => SetValue(value);
    }
    
    public Command OkCommand { get; }
    
    /// <summary>
    /// A whitespace-only name such as "  " counts as blank, so the Trim in Ok never yields an empty
    /// name.
    /// </summary>
    private bool CanOk() => !string.IsNullOrWhiteSpace(VaultName);

    private async Task Ok()
    {
        var createdVault = await _vaultApiService.CreateNewVault(new CreateVault
        {
            Name = VaultName.Trim()
        });
        // CreatedVault is set only here, so it stays null if the dialog closes without Ok.
        CreatedVault = createdVault;

        await TryCloseMe(true);
        _messenger.Send(new VaultChangedMessage(CreatedVault.Id));
    }
}
