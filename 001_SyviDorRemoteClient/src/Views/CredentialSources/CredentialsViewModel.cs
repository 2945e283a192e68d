/*
 * Loads the credential tree of one credential source and lets the user add folders and
 * credentials, or edit a credential, through dialogs. Refresh fetches the folder list from the API
 * service and rebuilds TreeItems from it, and each TreeItemViewModel builds its own subtree
 * recursively. The create and update commands read SelectedTreeItem and open a dialog from the
 * view-model factory. They reload the tree through RefreshCommand only when the dialog returns
 * true. When the API reports that a login is required, Refresh logs in and runs again.
 */
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.Views.Vaults.Dialogs;
using System.Windows.Media;

namespace SyviDor.Remote.Client.Views.CredentialSources;

public class CredentialsViewModel : Screen
{
    private readonly ICredentialSourceApiService _credentialSourceApiService;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IDialogService _dialogService;

    /// <summary>
    /// Carries the credential source the screen is built for; it becomes Model, and its Name
    /// becomes the screen title.
    /// </summary>
    public record Args(CredentialSource CredentialSource);

    public CredentialsViewModel(
        ICredentialSourceApiService credentialSourceApiService,
        CommandFactory commandFactory,
        IViewModelFactory viewModelFactory,
        IDialogService dialogService,
        CredentialsViewModel.Args args)
    {
        _credentialSourceApiService = credentialSourceApiService;
        _viewModelFactory = viewModelFactory;
        _dialogService = dialogService;

        Model = args.CredentialSource;
        // The three capability flags are true only for a CredentialSourcePleasantPasswordServer,
        // and they stay fixed because Model never changes.
        CanCreateFolders = args.CredentialSource is CredentialSourcePleasantPasswordServer;
        CanCreateCredentials = args.CredentialSource is CredentialSourcePleasantPasswordServer;
        CanUpdateCredentials = args.CredentialSource is CredentialSourcePleasantPasswordServer;
        DisplayName = Model.Name;

        // Refresh is wrapped with HandleExceptions, and the create and update commands reload
        // through this command rather than by calling Refresh directly.
        RefreshCommand = commandFactory.Create(Refresh).HandleExceptions();
        // These commands depend on the selection: both create commands need a selected item with a
        // FolderExternalId, and the update command needs one with a CredentialExternalId.
        CreateFolderCommand = commandFactory.Create(CreateFolder, CanCreateFolder);
        CreateCredentialCommand = commandFactory.Create(CreateCredential, CanCreateCredential);
        UpdateCredentialCommand = commandFactory.Create(UpdateCredential, CanUpdateCredential);
    }

    public SyviDorObservableCollection<TreeItemViewModel> TreeItems { get; } = [];
    public CredentialSource Model { get; }
    public bool CanCreateFolders { get; }
    public bool CanCreateCredentials { get; }
    public bool CanUpdateCredentials { get; }

    public TreeItemViewModel? SelectedTreeItem
    {
        get => GetValue<TreeItemViewModel?>();
        set => SetValue(value);
    }

    public Command RefreshCommand { get; }

    /// <summary>
    /// Replaces the whole tree rather than merging into it, so new items start collapsed and the
    /// expansion state of the old items is lost.
    /// </summary>
    private async Task Refresh()
    {
        try
        {
            var items = await _credentialSourceApiService.ListCredentials(Model.Id);
            // Top-level folders get an empty path, so their own Path is empty and their children's
            // paths begin with the folder name.
            TreeItems.ReplaceAllWith(items.Select(f => new TreeItemViewModel(f, string.Empty)));

            // A single root folder is expanded so its contents show without a click; with two or
            // more roots, all stay collapsed.
            if (TreeItems.Count == 1)
                TreeItems[0].Expanded = true;
        }

        catch (ProblemDetails ex) when (ex.Title == "PleasantPasswordServerLoginRequired")
        {
            // Only a ProblemDetails titled PleasantPasswordServerLoginRequired reaches this
            // handler; any other exception leaves Refresh. A successful login runs the whole
            // refresh again, while a failed login leaves the tree with its previous contents.
            var loginSuccess = await _credentialSourceApiService.PleasantPasswordServerLogin(Model.Id);
            if (loginSuccess)
                await Refresh();
        }
    }

    public Command CreateFolderCommand { get; }

    private bool CanCreateFolder()
    {
        // True only for folder items whose ExternalId is non-null, because credential items never
        // set FolderExternalId.
        return SelectedTreeItem?.FolderExternalId is not null;
    }

    private async Task CreateFolder()
    {
        // Passed to the dialog as the parent folder; CanCreateFolder requires it to be set before
        // the command is enabled.
        string? folderExternalId = SelectedTreeItem?.FolderExternalId;
        var dialog = _viewModelFactory.CreateCreateCredentialSourceFolderViewModel(
            Model.Id,
            folderExternalId);
        var result = await _dialogService.ShowDialog(dialog);
        // Any result other than true leaves the tree without a reload.
        if (result == true)
            await RefreshCommand.ExecuteAsync();
    }

    public Command CreateCredentialCommand { get; }

    private bool CanCreateCredential()
    {
        return SelectedTreeItem?.FolderExternalId is not null;
    }

    private async Task CreateCredential()
    {
        // The new credential goes into the selected folder, under the same enabling rule as
        // CreateFolder.
        string? folderExternalId = SelectedTreeItem?.FolderExternalId;
        var dialog = _viewModelFactory.CreateCreateCredentialSourceCredentialViewModel(
            Model.Id,
            folderExternalId);
        var result = await _dialogService.ShowDialog(dialog);
        if (result == true)
            await RefreshCommand.ExecuteAsync();
    }

    public Command UpdateCredentialCommand { get; }

    private bool CanUpdateCredential()
    {
        return SelectedTreeItem?.CredentialExternalId is not null;
    }

    private async Task UpdateCredential()
    {
        // The null-forgiving operators rely on CanUpdateCredential, which enables this command
        // only when a credential item with an ExternalId is selected; the dialog receives that
        // item's current name, username, URL and notes.
        var selected = SelectedTreeItem!;
        var dialog = _viewModelFactory.CreateUpdatePleasantPasswordViewModel(Model.Id,
            selected.CredentialExternalId!,
            selected.Name,
            selected.Username,
            selected.Url,
            selected.Notes);
        var result = await _dialogService.ShowDialog(dialog);
        if (result == true)
            await RefreshCommand.ExecuteAsync();
    }

    /// <summary>
    /// Loads the tree when the screen initializes, through the wrapped command.
    /// </summary>
    protected override async Task OnInitializeAsync()
    {
        await RefreshCommand.ExecuteAsync();
    }
}

/// <summary>
/// One node of the credential tree. It is built either from a folder, which sets FolderExternalId
/// and children, or from a credential, which sets CredentialExternalId, Username and Url and has no
/// children.
/// </summary>
public class TreeItemViewModel : ViewModelBase
{
    public SyviDorObservableCollection<TreeItemViewModel> Children { get; } = [];

    public TreeItemViewModel(CredentialSourceFolder folder, string path)
    {
        // Path is the parent chain joined by semicolons and does not include the node itself. For
        // example, root folder A gets Path "" and passes "A" down; its subfolder B gets Path "A"
        // and passes "A;B"; so a credential inside B has Path "A;B". A null folder name counts as
        // empty.
        var childPath = string.IsNullOrWhiteSpace(path) ? folder.Name ?? string.Empty : path + ";" + folder.Name;
        Name = folder.Name ?? string.Empty;
        FolderExternalId = folder.ExternalId;
        Notes = folder.Notes;

        // Subfolders are listed before credentials, and a null SubFolders or Credentials list adds
        // no children of that kind.
        Children.ReplaceAllWith(folder.SubFolders?.Select(f => new TreeItemViewModel(f, childPath)) ??
                                Array.Empty<TreeItemViewModel>());
        Children.AddRange(folder.Credentials?.Select(c => new TreeItemViewModel(c, childPath)) ??
                          Array.Empty<TreeItemViewModel>());

        Image = ResourcesHelper.GetImage(Resource.CredentialSourceFolder);
        Path = path;
    }

    public TreeItemViewModel(CredentialSourceCredential credential, string path)
    {
        Name = credential.Name ?? string.Empty;
        CredentialExternalId = credential.ExternalId;
        Image = ResourcesHelper.GetImage(Resource.CredentialSourceCredential);
        Username = credential.Username;
        Url = credential.Url;
        Notes = credential.Notes;
        Path = path;
    }

    public string Name { get; }
    public string? FolderExternalId { get; }
    public string? CredentialExternalId { get; }

    public bool Expanded
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public ImageSource Image { get; }
    public string? Username { get; }
    public string? Url { get; }
    public string? Notes { get; }
    public string Path { get; }
}
