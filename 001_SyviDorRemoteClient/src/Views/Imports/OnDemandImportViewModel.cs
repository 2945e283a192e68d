/*
 * Imports connection entries from a user-chosen file into one vault. Picking a file reads its
 * bytes and preselects the first import service that accepts them. Import reads the file again,
 * has the import manager turn the bytes into folders and sends them to the API for the vault given
 * in Args. After a success message the screen closes and a VaultChangedMessage tells other parts
 * of the client that the vault changed. The Import command stays disabled until both a file path
 * and a service are set.
 */
namespace SyviDor.Remote.Client.Views.Imports;

using Microsoft.Extensions.Logging;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.Imports;
using SyviDor.Remote.Client.Services.Messengers;
using SyviDor.Remote.Shared.Extensions;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ILogger = Microsoft.Extensions.Logging.ILogger;

public class OnDemandImportViewModel : Screen
{
    private readonly IImportManager _importManager;
    private readonly IDialogService _dialogService;
    private readonly CommandFactory _commandFactory;
    private readonly IImportApiService _importApiService;
    private readonly IMessenger _messenger;
    private readonly ILogger<OnDemandImportViewModel> _logger;
    private readonly Args _args;

    public SyviDorObservableCollection<string> ImportServices { get; } = new();

    public OnDemandImportViewModel(IImportManager importManager, IDialogService dialogService, CommandFactory commandFactory, IImportApiService importApiService, IMessenger messenger, ILogger<OnDemandImportViewModel> logger, Args args)
    {
        _importManager = importManager;
        _dialogService = dialogService;
        _commandFactory = commandFactory;
        _importApiService = importApiService;
        _messenger = messenger;
        _logger = logger;
        _args = args;

        // The list of service names is filled once, here, and is not refreshed while the screen is
        // open.
        ImportServices.ReplaceAllWith(importManager.GetFileImportServiceNames());

        SelectFileCommand = commandFactory.Create(SelectFile).HandleExceptions();
        ImportCommand = commandFactory.Create(Import, CanImport).HandleExceptions();
        DisplayName = Texts.OnDemandImportView_Title;
    }

    public string? FilePath
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public string? SelectedImportService
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public Command SelectFileCommand { get; }
    private async Task SelectFile()
    {
        // The pattern only matches a non-null result, so cancelling the dialog leaves the current
        // path and service unchanged.
        if (await _dialogService.ShowOpenFileDialog(Texts.OnDemandImportView_SelectFile_Title, Texts.OnDemandImportView_SelectFile_Filter) is { } filePath)
        {
            FilePath = filePath;

            var fileData = await File.ReadAllBytesAsync(FilePath);
            // Each service is asked in list order and the first that accepts the path and bytes
            // wins; if none accepts, the selection becomes null, which disables ImportCommand.
            SelectedImportService = ImportServices.FirstOrDefault(f => _importManager.CanImport(f, filePath, fileData));
        }
    }

    public Command ImportCommand { get; }
    private bool CanImport()
        => !string.IsNullOrWhiteSpace(FilePath) && SelectedImportService != null;

    private async Task Import()
    {
        // The file is read again here rather than reused from SelectFile, so the import uses the
        // file's content as it is at import time.
        var fileData = await File.ReadAllBytesAsync(FilePath!);
        var folders = await _importManager.Import(SelectedImportService!, fileData);
        // Args.VaultId decides which vault receives the folders.
        var import = new ImportOnDemand { VaultId = _args.VaultId, Folders = folders };
        var result = await _importApiService.ImportOnDemand(import);

        _logger.LogInformation("Imported {ImportedVaultItemCount} vault items from {Import}", result.ImportedVaultItemCount, SelectedImportService);

        await _dialogService.ShowMessageBox(Texts.OnDemandImportView_Success_Title, Texts.OnDemandImportView_Success_Message.Format(result.ImportedVaultItemCount), System.Windows.MessageBoxImage.Information);
        await TryCloseMe(true);

        // The message is sent only after the success dialog and the close have finished; if any
        // earlier await throws, no VaultChangedMessage is sent.
        _messenger.Send(new VaultChangedMessage());
    }

    /// <summary>
    /// Names the vault the imported entries are added to.
    /// </summary>
    public record Args(string VaultId);
}
