/*
 * Lets the user browse a remote file server over SFTP or FTP, using either a stored vault item or
 * host and credentials given directly. A connection is opened through a service factory when the
 * view attaches or when an existing SSH session is passed in. Every navigation, upload, rename,
 * delete or edit then lists a directory again and pushes the items into the bound collection on
 * the dispatcher. The single service instance, the navigation history and the selected item are
 * shared by all commands. Their can-execute checks mostly require that the service exists and
 * reports itself connected.
 */
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Threading;

using Microsoft.Extensions.Logging;

using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.FileBrowser;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.Views.Vaults.Dialogs.FileBrowserDialogs;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.ViewComponents;

/// <summary>
/// Each file command follows the same pattern: it returns quietly when there is no service or
/// selection, runs the remote call, then refreshes the listing. Permission failures are recognised
/// from the exception message and rethrown as a localized ErrorMessageException.
/// </summary>
public class FileBrowserViewModel : Screen
{
    private readonly CommandFactory _commandFactory;
    private readonly Dispatcher _dispatcher;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IDialogService _dialogService;
    private readonly ILogger<FileBrowserViewModel> _logger;
    private readonly IVaultItemApiService _vaultItemApiService;
    private readonly IFileBrowserServiceFactory _fileBrowserServiceFactory;

    /// <summary>
    /// Connection input fixed at construction: either a vault item, or an ad-hoc host, port, type
    /// and credentials.
    /// </summary>
    private readonly Args _args;
    /// <summary>
    /// Stays null until a connect succeeds, and is replaced on every reconnect, so methods must
    /// check it before each use.
    /// </summary>
    private IFileBrowserService? _fileBrowserService;
    /// <summary>
    /// Back and forward history plus the current remote path. Listing, upload and refresh read
    /// their target directory from here.
    /// </summary>
    private readonly FileBrowserNavigation _navigation = new();

    /// <summary>
    /// Bound list of the entries in the current directory. It is rebuilt as a whole by UpdateItems
    /// on every listing, never patched item by item.
    /// </summary>
    public SyviDorObservableCollection<FileBrowserItemWrapper> FileBrowserItems { get; } = [];

    public FileBrowserViewModel(
        CommandFactory commandFactory,
        Dispatcher dispatcher,
        IViewModelFactory viewModelFactory,
        IDialogService dialogService,
        ILogger<FileBrowserViewModel> logger,
        IVaultItemApiService vaultItemApiService,
        IFileBrowserServiceFactory fileBrowserServiceFactory,
        Args args)
    {
        _commandFactory = commandFactory;
        _dispatcher = dispatcher;
        _viewModelFactory = viewModelFactory;
        _dialogService = dialogService;
        _logger = logger;
        _vaultItemApiService = vaultItemApiService;
        _fileBrowserServiceFactory = fileBrowserServiceFactory;
        _args = args;

        IsRibbonVisible = true;

        // Each command gets its Can* predicate, so most actions stay disabled until the service
        // reports a connection.
        NavigateUpCommand = commandFactory.Create(NavigateUp, CanNavigateUp);
        NavigateBackCommand = commandFactory.Create(NavigateBack, CanNavigateBack);
        NavigateForwardCommand = commandFactory.Create(NavigateForward, CanNavigateForward);
        NavigateToSelectedItemCommand = commandFactory.Create(NavigateToSelectedItem, CanNavigateToSelectedItem);
        NavigateToPathCommand = commandFactory.Create<string>(path => NavigateToPath(path));
        RefreshCurrentDirectoryCommand = commandFactory.Create(RefreshCurrentDirectory, CanRefreshCurrentDirectory);
        StartDownloadCommand = commandFactory.Create(StartDownload, CanStartDownload);
        StartUploadCommand = commandFactory.Create(StartUpload, CanStartUpload);
        RenameFileCommand = commandFactory.Create(RenameFile, CanRenameFile);
        DeleteFileCommand = commandFactory.Create(DeleteFile, CanDeleteFile);
        EditFileCommand = commandFactory.Create(EditFile, CanEditFile);
        ConnectToFileBrowserCommand = commandFactory.Create(ConnectToFileBrowser, CanConnectToFileBrowser);
        CloseConnectionCommand = commandFactory.Create(CloseConnection);
        LogoutCommand = commandFactory.Create(Logout);

        // Both the history and the editable path box start at the root, so the first listing after
        // connecting is "/".
        _navigation.SetCurrentPath("/");
        EditableDirectoryPath = "/";
    }

    // Event for connection status changes
    public event EventHandler<FileBrowserConnectionStatus>? ConnectionStatusChanged;

    /// <summary>
    /// Falls back to "/" when the navigation has no path yet.
    /// </summary>
    public string CurrentPath => _navigation.CurrentPath ?? "/";

    public FileBrowserItemWrapper? SelectedFileBrowserItem
    {
        get => GetValue<FileBrowserItemWrapper?>();
        set => SetValue(value);
    }

    /// <summary>
    /// Text of the path box. NavigateToPath uses it when it gets no path, and RenameFile builds the
    /// new path from it.
    /// </summary>
    public string EditableDirectoryPath
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public bool IsConnected
    {
        get => GetValue<bool>();
        private set => SetValue(value);
    }

    public bool IsRibbonVisible
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public bool IsToolbarVisible
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    /// <summary>
    /// Explicit credentials from Args take precedence. Otherwise they are fetched for the vault
    /// item, and without an item id the result is null.
    /// </summary>
    private async Task<VaultItemFileBrowserCredentials?> GetCredentials()
    {
        if (_args?.Credentials != null)
        {
            return _args.Credentials;
        }

        if (_args?.VaultItem?.Id == null)
        {
            return null;
        }

        try
        {
            // The cast sits inside the try, so a response of another credential type is logged and
            // reported the same way as a failed request.
            return (VaultItemFileBrowserCredentials)await _vaultItemApiService.GetVaultItemCredentials(_args.VaultItem.Id);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to get credentials for VaultItem {VaultItemId}", _args.VaultItem.Id);
            throw new ErrorMessageException(Texts.FileBrowserView_Error_GetCredentials);
        }
    }


    /// <summary>
    /// Connects over an SSH session the caller already holds, instead of opening one from Args. Any
    /// previous service is disposed first so that only one connection stays open.
    /// </summary>
    public async Task ConnectSftpWithSshAsync(Rebex.Net.Ssh ssh)
    {
        try
        {
            _fileBrowserService?.Dispose();
            _fileBrowserService = await _fileBrowserServiceFactory.CreateAndConnectServiceWithSshAsync(FileBrowserType.Sftp, ssh);
            IsConnected = true;

            FileBrowserItems.Clear();
            // Lists the path kept in the history, so a reconnect shows the directory the user was
            // in rather than always the root.
            IEnumerable<FileBrowserItemWrapper> items = await _fileBrowserService.GetDirectoryListingAsync(_navigation.CurrentPath ?? "/");
            await UpdateItems(items);

            ConnectionStatusChanged?.Invoke(this, FileBrowserConnectionStatus.Connected);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "SFTP initialization failed");
            // On any failure the service is disposed and cleared, so the can-execute checks that
            // test for a connected service disable the commands again.
            _fileBrowserService?.Dispose();
            _fileBrowserService = null;

            IsConnected = false;
            ConnectionStatusChanged?.Invoke(this, FileBrowserConnectionStatus.Failed);

            // The original message is folded into the localized text, so the user sees the cause.
            throw new ErrorMessageException(Texts.FileBrowserView_Error_ConnectionFailed.Format(ex.Message));
        }
    }

    //#region Connection Handling

    public Command ConnectToFileBrowserCommand { get; }
    private bool CanConnectToFileBrowser()
    {
        // A vault item alone is enough to connect. The ad-hoc route needs both a host and
        // credentials; port and type may be null.
        return _args?.VaultItem != null || (_args?.Host != null && _args?.Credentials != null);
    }
    private async Task ConnectToFileBrowser()
    {
        _fileBrowserService?.Dispose();
        // Vault items go through the stored-item route with fetched credentials; everything else
        // goes through the ad-hoc route with the raw Args values.
        _fileBrowserService = _args?.VaultItem != null
            ? await _fileBrowserServiceFactory.CreateAndConnectServiceAsync(_args.VaultItem, await GetCredentials())
            : await _fileBrowserServiceFactory.CreateAndConnectServiceAdHocAsync(
                _args?.Host, _args?.Port, _args?.BrowserType, _args?.SecurityProtocol, _args?.Credentials);

        if (_fileBrowserService == null)
        {
            ConnectionStatusChanged?.Invoke(this, FileBrowserConnectionStatus.Failed);
            return;
        }

        // A vault item with no browser type is reported as failed even when the factory returned a
        // service.
        if (_args?.VaultItem != null && _args?.VaultItem.BrowserType == null)
        {
            _fileBrowserService.Dispose();
            _fileBrowserService = null;
            ConnectionStatusChanged?.Invoke(this, FileBrowserConnectionStatus.Failed);
            return;
        }

        IsConnected = true;
        FileBrowserItems.Clear();
        IEnumerable<FileBrowserItemWrapper> items = await _fileBrowserService.GetDirectoryListingAsync(_navigation.CurrentPath ?? "/");
        await UpdateItems(items);
        ConnectionStatusChanged?.Invoke(this, FileBrowserConnectionStatus.Connected);
    }

    public Command LogoutCommand { get; }
    /// <summary>
    /// Closes the remote session before disposing the service, then tells listeners the connection
    /// is gone.
    /// </summary>
    private async Task Logout()
    {
        if (_fileBrowserService == null)
        {
            return;
        }

        await _fileBrowserService.CloseConnectionAsync();
        _fileBrowserService.Dispose();
        _fileBrowserService = null;
        IsConnected = false;
        ConnectionStatusChanged?.Invoke(this, FileBrowserConnectionStatus.Disconnected);
    }

    // #endregion Connection Handling

    // #region Navigation

    public Command NavigateUpCommand { get; }
    /// <summary>
    /// Disabled at the root. "/" is also assumed when no path is set.
    /// </summary>
    private bool CanNavigateUp() => _fileBrowserService?.IsConnected == true && (_navigation.CurrentPath ?? "/") != "/";
    private async Task NavigateUp()
    {
        if (_fileBrowserService == null)
        {
            return;
        }

        // save current directory name before navigating up
        var currentPath = (_navigation.CurrentPath ?? "/").TrimEnd('/');
        var parentIndex = currentPath.LastIndexOf('/');
        var parentPath = parentIndex <= 0 ? "/" : currentPath[..parentIndex];
        var currentDirName = currentPath[(currentPath.LastIndexOf('/') + 1)..];

        await NavigateToPath(parentPath);

        // After going up, the folder just left is selected again, so the user keeps their place.
        // If it is not in the listing, the first item is selected.
        SelectedFileBrowserItem = FileBrowserItems.FirstOrDefault(item => item.Name == currentDirName)
                                  ?? FileBrowserItems.FirstOrDefault();
    }

    public Command NavigateBackCommand { get; }
    private bool CanNavigateBack() => _fileBrowserService?.IsConnected == true && _navigation.CanGoBack;
    private async Task NavigateBack()
    {
        // The history gives back the path to show; a null result means there is nothing to go back
        // to, and nothing happens.
        var previousPath = _navigation.GoBack();
        if (previousPath != null)
        {
            await NavigateToPath(previousPath);
        }
    }

    public Command NavigateForwardCommand { get; }
    private bool CanNavigateForward() => _fileBrowserService?.IsConnected == true && _navigation.CanGoForward;
    private async Task NavigateForward()
    {
        var nextPath = _navigation.GoForward();
        if (nextPath != null)
        {
            await NavigateToPath(nextPath);
        }
    }

    public Command NavigateToSelectedItemCommand { get; }
    private bool CanNavigateToSelectedItem() => _fileBrowserService?.IsConnected == true;
    /// <summary>
    /// Only directories can be entered: the server is asked whether the selected path is a
    /// directory, and files raise a localized error.
    /// </summary>
    public async Task NavigateToSelectedItem()
    {
        if (_fileBrowserService == null || SelectedFileBrowserItem == null)
        {
            return;
        }

        try
        {
            if (await _fileBrowserService.IsDirectoryAsync(SelectedFileBrowserItem.Path))
            {
                await NavigateToPath(SelectedFileBrowserItem.Path);
            }
            else
            {
                throw new ErrorMessageException(Texts.FileBrowserView_Error_CannotNavigateToFile);
            }
        }
        catch (Exception ex) when (IsPermissionDenied(ex))
        {
            throw new ErrorMessageException(Texts.FileBrowserView_Error_PermissionDenied);
        }
    }

    public Command<string> NavigateToPathCommand { get; }
    /// <summary>
    /// An empty path falls back to the typed EditableDirectoryPath. The path is recorded and
    /// copied into the box only after its listing succeeded.
    /// </summary>
    private async Task NavigateToPath(string? path = null)
    {
        // Only an explicit false stops the call; with no service the condition is false and
        // execution continues into the try.
        if (_fileBrowserService?.IsConnected == false)
        {
            return;
        }

        try
        {
            string navigationPath = string.IsNullOrEmpty(path) ? EditableDirectoryPath : path;
            path = navigationPath;
            IEnumerable<FileBrowserItemWrapper> items = await _fileBrowserService.GetDirectoryListingAsync(navigationPath);
            await UpdateItems(items);

            // Update navigation state
            if (!string.IsNullOrEmpty(path))
            {
                // A path that differs from the current one goes through NavigateTo, while the same
                // path only goes through SetCurrentPath.
                if (path != _navigation.CurrentPath)
                {
                    _navigation.NavigateTo(path);
                }
                else
                {
                    _navigation.SetCurrentPath(path);
                }

                EditableDirectoryPath = path;
            }
        }
        catch (Exception ex)
        {
            // Navigation errors are only logged, so a failed listing leaves the previous items and
            // history as they were.
            _logger.LogError(ex, "Failed to navigate to path {Path}", path);
        }
    }

    // #endregion Navigation

    // #region File Operations

    public Command StartDownloadCommand { get; }
    /// <summary>
    /// Unlike the other file commands, this check looks only at the selection, not at the
    /// connection.
    /// </summary>
    private bool CanStartDownload() => SelectedFileBrowserItem != null;
    private async Task StartDownload()
    {
        if (_fileBrowserService == null || SelectedFileBrowserItem == null)
        {
            return;
        }

        try
        {
            string tempDownloadPath = string.Empty;

            // Regular files get a save-file dialog, and every other item type gets a folder
            // picker.
            bool isFile = SelectedFileBrowserItem.ItemType == FileItemType.RegularFile;
            string extension = Path.GetExtension(SelectedFileBrowserItem.Name);

            // Worked example: for "report.txt" the extension ".txt" becomes "TXT", followed by the
            // localized files word, then "(*.txt)|*.txt". A name without an extension uses the
            // all-files mask.
            string filter = string.IsNullOrWhiteSpace(extension)
                ? Texts.FileBrowserView_Download_AllFilesMask
                : $"{extension.ToUpper(CultureInfo.CurrentCulture).TrimStart('.')} {Texts.FileBrowserView_FileType_Files} (*{extension})|*{extension}";

            tempDownloadPath = isFile
                ? await _dialogService.ShowSaveFileDialog(
                    Texts.FileBrowserView_Download_Title,
                    filter,
                    SelectedFileBrowserItem.Name,
                    string.Empty)
                : await _dialogService.ShowFolderBrowserDialog(
                    Texts.FileBrowserViewModel_StartDownload_SelectFolder_Title);

            // check if the user cancelled the dialog
            if (string.IsNullOrWhiteSpace(tempDownloadPath))
            {
                return;
            }

            // The service downloads into a directory. For a file only the folder part of the
            // chosen path is passed on, and the chosen name is applied afterwards.
            string? directory = isFile ? Path.GetDirectoryName(tempDownloadPath) : tempDownloadPath;
            string? userChosenFileName = isFile ? Path.GetFileName(tempDownloadPath) : null;

            var progressViewModel = _viewModelFactory.CreateTransferProgressViewModel(TransferDirection.Download);

            try
            {
                // IMPORTANT: show the dialog as non-modal. We're in an async command handler, so awaiting
                // the modal dialog would block further UI operations until the dialog is closed AFTER
                // closing the connection (by the SFTP dispose code). A follow-up popup operation would
                // then try to access an object that has already been disposed, which causes crashes.
                _dialogService.ShowNonModalDialog(progressViewModel);

                // wait for UI to update and render the dialog
                await _dispatcher.InvokeAsync(() => { }, DispatcherPriority.Loaded);

                // small delay so dialog both renders and maintains responsiveness
                await Task.Delay(200);

                // The progress dialog supplies both the progress sink and the cancellation token,
                // so the dialog's cancel reaches the transfer.
                await _fileBrowserService.DownloadAsync(
                    SelectedFileBrowserItem.Path,
                    directory!,
                    progressViewModel.Progress,
                    progressViewModel.CancellationToken);

                // The download lands under the remote name. If the user picked another name, the
                // file is moved there, and an existing file at the target is deleted first.
                if (isFile && userChosenFileName != null && userChosenFileName != SelectedFileBrowserItem.Name)
                {
                    var oldPath = Path.Combine(directory!, SelectedFileBrowserItem.Name);
                    var newPath = Path.Combine(directory!, userChosenFileName);

                    if (File.Exists(newPath))
                    {
                        File.Delete(newPath);
                    }

                    File.Move(oldPath, newPath);
                }

                progressViewModel.SetCompleted();
            }
            catch (OperationCanceledException)
            {
                // Cancelled from the progress dialog; nothing to report.
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                if (IsPermissionDenied(ex))
                {
                    progressViewModel.SetError(Texts.FileBrowserView_Error_PermissionDenied);
                }
                else
                {
                    progressViewModel.SetError(Texts.FileBrowserView_Error_Download.Format(SelectedFileBrowserItem.Path, ex.Message));
                }
            }
        }
        catch (Exception ex)
        {
            await _dialogService.ShowMessageBox(
                Texts.FileBrowserViewModel_StartDownload_DialogError_Title,
                Texts.FileBrowserViewModel_StartDownload_DialogError_Message.Format(ex.Message),
                MessageBoxImage.Error);
        }
    }

    public Command RenameFileCommand { get; }
    private bool CanRenameFile() => _fileBrowserService?.IsConnected == true && SelectedFileBrowserItem != null;
    private async Task RenameFile()
    {
        if (_fileBrowserService == null || SelectedFileBrowserItem == null)
        {
            return;
        }

        try
        {
            // Create and show dialog
            string currentName = SelectedFileBrowserItem.Path[(SelectedFileBrowserItem.Path.LastIndexOf('/') + 1)..];

            RenameFileViewModel viewModel = _viewModelFactory.CreateRenameFileViewModel(currentName);

            bool? dialogResult = await _dialogService.ShowDialog(viewModel);

            if (dialogResult == true)
            {
                // The target is built from the item's own parent, e.g. "/home/a.txt" and "b.txt"
                // give "/home/b.txt".
                string newPath = SelectedFileBrowserItem.Path[..(SelectedFileBrowserItem.Path.LastIndexOf('/') + 1)] + viewModel.Name;
                await _fileBrowserService.RenameAsync(SelectedFileBrowserItem.Path, newPath);
                // The refresh selects the first item again, so the renamed entry is not kept
                // selected.
                await RefreshCurrentDirectory();
            }
        }
        catch (Exception ex) when (IsPermissionDenied(ex))
        {
            throw new ErrorMessageException(Texts.FileBrowserView_Error_PermissionDenied);
        }
        catch (Exception ex)
        {
            // Any other failure is reported with the full path, the current name and the cause.
            throw new ErrorMessageException(
                Texts.FileBrowserView_Error_RenameFile.Format(
                    SelectedFileBrowserItem.Path,
                    SelectedFileBrowserItem.Path[(SelectedFileBrowserItem.Path.LastIndexOf('/') + 1)..],
                    ex.Message));
        }
    }

    public Command DeleteFileCommand { get; }
    private bool CanDeleteFile() => _fileBrowserService?.IsConnected == true && SelectedFileBrowserItem != null;
    private async Task DeleteFile()
    {
        if (_fileBrowserService == null || SelectedFileBrowserItem == null)
        {
            return;
        }

        // The user confirms before anything is removed. A result of 1 aborts; every other result
        // goes on to delete.
        var result = await _dialogService.ShowMessageBox(Texts.FileBrowserViewModel_DeleteFile_Confirm_Title, Texts.FileBrowserViewModel_DeleteFile_Confirm_Message.Format(SelectedFileBrowserItem.Name), MessageBoxImage.Warning, Texts.FileBrowserViewModel_DeleteFile_Confirm_Yes, Texts.FileBrowserViewModel_DeleteFile_Confirm_No);
        if (result == 1)
        {
            return;
        }

        try
        {
            await _fileBrowserService.DeleteAsync(SelectedFileBrowserItem.Path);
            await RefreshCurrentDirectory();
        }
        catch (Exception ex) when (IsPermissionDenied(ex))
        {
            throw new ErrorMessageException(Texts.FileBrowserView_Error_PermissionDenied);
        }
    }

    public Command StartUploadCommand { get; }
    private bool CanStartUpload() => _fileBrowserService?.IsConnected == true;
    private async Task StartUpload()
    {
        if (_fileBrowserService == null)
        {
            return;
        }

        try
        {
            // Several local files can be picked; a null or empty result means the dialog was
            // cancelled.
            string[]? selectedPaths = await _dialogService
                .ShowOpenFilesDialog(Texts.FileBrowserView_Upload_SelectFiles,
                    Texts.FileBrowserView_Upload_FileMask);

            if (selectedPaths == null || selectedPaths.Length == 0)
            {
                return;
            }

            await UploadFiles(selectedPaths);
        }
        catch (Exception ex) when (IsPermissionDenied(ex))
        {
            throw new ErrorMessageException(Texts.FileBrowserView_Error_PermissionDenied);
        }
    }

    public Command RefreshCurrentDirectoryCommand { get; }
    private bool CanRefreshCurrentDirectory() => _fileBrowserService?.IsConnected == true;
    /// <summary>
    /// Lists the path from history, not the path box, so text the user typed but did not navigate
    /// to is ignored.
    /// </summary>
    private async Task RefreshCurrentDirectory()
    {
        if (_fileBrowserService == null)
        {
            return;
        }

        try
        {
            IEnumerable<FileBrowserItemWrapper> items = await _fileBrowserService.GetDirectoryListingAsync(_navigation.CurrentPath ?? "/");
            await UpdateItems(items);
        }
        catch (Exception ex) when (IsPermissionDenied(ex))
        {
            throw new ErrorMessageException(Texts.FileBrowserView_Error_PermissionDenied);
        }
    }

    // #endregion File Operations

    // #region Connection Management

    public Command CloseConnectionCommand { get; }
    /// <summary>
    /// Listeners are told before the service is disposed.
    /// </summary>
    private Task CloseConnection()
    {
        ConnectionStatusChanged?.Invoke(this, FileBrowserConnectionStatus.Disconnected);
        _fileBrowserService?.Dispose();
        return Task.CompletedTask;
    }

    public Command EditFileCommand { get; }
    private bool CanEditFile()
    {
        bool isConnected = _fileBrowserService?.IsConnected == true;
        bool hasSelectedFile = SelectedFileBrowserItem != null;
        // A null selection yields false here, so a missing item counts as not editable.
        bool isNotDirectory = !SelectedFileBrowserItem?.IsDirectory ?? false;

        if (!isConnected || !hasSelectedFile || !isNotDirectory)
        {
            return false;
        }

        // Lower-casing lets ".TXT" and ".txt" both match the text-type list below.
        string extension = Path.GetExtension(SelectedFileBrowserItem!.Name).ToLowerInvariant();

        return extension switch
        {
            ".txt" or ".xml" or ".ini" or ".log" or ".yml" or ".env" or ".config" or ".json" or ".yaml" => true,
            _ => false
        };
    }
    /// <summary>
    /// The file content is read before the editor opens, and the editor gets the service, so it can
    /// save through the same connection.
    /// </summary>
    private async Task EditFile()
    {
        if (_fileBrowserService == null || SelectedFileBrowserItem == null)
        {
            return;
        }

        string content;

        try
        {
            string currentPath = SelectedFileBrowserItem.Path;
            content = await _fileBrowserService.ReadTextFileAsync(SelectedFileBrowserItem.Path);
            FileBrowserEditorViewModel? editorViewModel = _viewModelFactory.CreateFileEditorViewModel(
                _fileBrowserService,
                SelectedFileBrowserItem.Path,
                SelectedFileBrowserItem.Name);
            editorViewModel.FileContent = content;

            bool? dialogResult = await _dialogService.ShowDialog(editorViewModel);

            if (dialogResult == true)
            {
                // Only a confirmed edit refreshes the listing; a cancelled editor leaves it
                // unchanged.
                await RefreshCurrentDirectory();
            }

            // The refresh selected the first item, so the edited file is looked up again by path,
            // ignoring case. If it is not found, the selection becomes null.
            FileBrowserItemWrapper? selectedFileBrowserItemWrapper = FileBrowserItems.FirstOrDefault(f => string.Equals(f.Path, currentPath, StringComparison.OrdinalIgnoreCase));
            SelectedFileBrowserItem = selectedFileBrowserItemWrapper;
        }
        catch (Exception ex) when (IsPermissionDenied(ex))
        {
            throw new ErrorMessageException(Texts.FileBrowserView_Error_PermissionDenied);
        }
    }

    /// <summary>
    /// Costs one extra listing call per directory, only to set HasChildren. A directory whose
    /// listing fails is marked as having no children instead of failing the whole update.
    /// </summary>
    private async Task UpdateItems(IEnumerable<FileBrowserItemWrapper> items)
    {
        var itemsList = items.ToList();

        foreach (var item in itemsList.Where(i => i.IsDirectory))
        {
            try
            {
                var children = await _fileBrowserService!.GetDirectoryListingAsync(item.Path);
                item.HasChildren = children.Any();
            }
            catch
            {
                item.HasChildren = false;
            }
        }

        // Only the collection swap and the selection run on the dispatcher; the remote calls above
        // do not.
        await _dispatcher.InvokeAsync(() =>
        {
            FileBrowserItems.ReplaceAllWith(itemsList);
            SelectedFileBrowserItem = FileBrowserItems.FirstOrDefault();
        });
    }

    /// <summary>
    /// Permission failures are recognised only by text in the message, ignoring case. "Permission
    /// denied", "Access denied" and "not allowed" all match.
    /// </summary>
    private bool IsPermissionDenied(Exception ex)
    {
        return ex.Message.Contains("permission denied", StringComparison.OrdinalIgnoreCase) ||
               ex.Message.Contains("access denied", StringComparison.OrdinalIgnoreCase) ||
               ex.Message.Contains("not allowed", StringComparison.OrdinalIgnoreCase);
    }

    // #endregion Connection Management

    protected override async Task OnViewAttached()
    {
        await base.OnViewAttached();

        // Connecting starts as soon as the view is attached, through the command rather than a
        // direct call.
        ConnectToFileBrowserCommand.Execute(null);
    }

    protected override Task OnCloseAsync()
    {
        // Closing the screen releases the remote connection and clears the bound connected flag.
        _fileBrowserService?.Dispose();

        IsConnected = false;

        return Task.CompletedTask;
    }

    /// <summary>
    /// Uploads every file into the current history path, one after another. A failed file is
    /// recorded and the loop goes on, so one bad file does not stop the batch.
    /// </summary>
    public async Task UploadFiles(string[] filePaths)
    {
        if (_fileBrowserService == null)
        {
            // Unlike the command handlers, this public entry point throws when no connection
            // exists rather than returning quietly.
            throw new InvalidOperationException("Not connected to file browser service");
        }

        var progressViewModel = _viewModelFactory.CreateTransferProgressViewModel(TransferDirection.Upload);

        // IMPORTANT: show the dialog as non-modal. We're in an async command handler, so awaiting
        // the modal dialog would block further UI operations until the dialog is closed AFTER closing the connection.
        // A follow-up popup operation would then try to access an object that has already been
        // disposed, which causes crashes.
        _dialogService.ShowNonModalDialog(progressViewModel);
        try
        {
            var successCount = 0;
            var errorMessages = new List<string>();

            // Get total file count for progress indication
            int totalFiles = filePaths.Length;

            for (var i = 0; i < filePaths.Length; i++)
            {
                string filePath = filePaths[i];

                // update progress text to show which file is being processed
                progressViewModel.FileProgressText = Texts.FileBrowserView_Upload_Progress_CurrentFile.Format(i + 1, totalFiles, Path.GetFileName(filePath));

                try
                {
                    await _fileBrowserService.UploadAsync(
                        filePath,
                        _navigation.CurrentPath ?? "/",
                        progressViewModel.Progress,
                        progressViewModel.CancellationToken);

                    successCount++;
                }
                catch (OperationCanceledException)
                {
                    // Cancelled from the progress dialog; the rest of the batch is skipped.
                    return;
                }
                catch (Exception ex) when (IsPermissionDenied(ex))
                {
                    errorMessages.Add(Texts.FileBrowserView_Error_PermissionDenied_File.Format(Path.GetFileName(filePath)));
                    continue;
                }
                catch (Exception ex)
                {
                    errorMessages.Add(Texts.FileBrowserView_Error_Upload_File.Format(Path.GetFileName(filePath), ex.Message));
                }
            }

            // update final status
            if (errorMessages.Count > 0)
            {
                // Any recorded failure puts the dialog into the error state with one line per
                // failed file, even when other files succeeded.
                string combinedErrors = string.Join(Environment.NewLine, errorMessages);
                progressViewModel.SetError(combinedErrors);
            }
            else
            {
                progressViewModel.SetCompleted();
            }
        }
        catch (Exception ex) when (IsPermissionDenied(ex))
        {
            progressViewModel.SetError(Texts.FileBrowserView_Error_PermissionDenied);
        }
        catch (Exception ex)
        {
            progressViewModel.SetError(ex.Message);
        }
        finally
        {
            // refresh directory listing
            await RefreshCurrentDirectory();
        }
    }

    /// <summary>
    /// Downloads without progress reporting or cancellation, and does nothing when there is no
    /// service.
    /// </summary>
    public async Task DownloadAsync(string path, string tempDir)
    {
        if (_fileBrowserService == null)
        {
            return;
        }

        await _fileBrowserService.DownloadAsync(path, tempDir, null, CancellationToken.None);
    }

    /// <summary>
    /// Either VaultItem is set, for a stored connection, or Host, Port and Credentials are set, for
    /// an ad-hoc one. BrowserType and SecurityProtocol are used only on the ad-hoc route.
    /// </summary>
    public record Args(
        VaultItemFileBrowser? VaultItem,
        string? Host,
        int? Port,
        VaultItemFileBrowserCredentials? Credentials,
        FileBrowserType? BrowserType = null,
        FtpSecurityProtocol? SecurityProtocol = null);

    /// <summary>
    /// Value raised through ConnectionStatusChanged: Connected after the first listing, Failed when
    /// connecting fails, Disconnected on logout or close.
    /// </summary>
    public enum FileBrowserConnectionStatus
    {
        Connected,
        Disconnected,
        Failed
    }
}
