/*
 * Drives the main vaults screen. It loads vaults and favourites from the API into a group of vault
 * view models, keeps one vault active, and exposes commands that act on the active vault's tree
 * selection or open connection panels in a second group. Most changing commands open a dialog or
 * call an API service, then rely on a messenger message or a queued RefreshCommand to reload the
 * whole vault list. Each refresh records the current or requested selection before the vaults are
 * replaced and restores it afterwards. Lifecycle hooks load navigation settings, open the
 * dashboard, offer to reopen the last session's panels and ask before closing while connections
 * are live.
 */
using System.Collections;
using System.Windows;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Clipboards;
using SyviDor.Remote.Client.Services.DesktopShortcuts;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.Messengers;
using SyviDor.Remote.Client.Services.Tools;
using SyviDor.Remote.Client.Services.UserExperience;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.Views.Imports;
using SyviDor.Remote.Client.Views.Vaults.Dialogs;
using SyviDor.Remote.Client.Views.Vaults.Panels;
using SyviDor.Remote.Shared.Extensions;
using System.Windows.Threading;

namespace SyviDor.Remote.Client.Views.Vaults;

/// <summary>
/// The Screen base supplies GetValue/SetValue property storage, the Groups registry, View and the
/// lifecycle overrides used below. The Execute methods dereference Vaults.ActiveItem without null
/// checks, so they rely on their Can predicates having required an active vault with a matching
/// selection.
/// </summary>
public class VaultsViewModel : Screen
{
    private readonly CommandFactory _commandFactory;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IVaultApiService _vaultApiService;
    private readonly IEmployeeFavoriteApiService _employeeFavoriteApiService;
    private readonly IVaultFolderApiService _vaultFolderApiService;
    private readonly IVaultItemApiService _vaultItemApiService;
    private readonly IDialogService _dialogService;
    private readonly IMessenger _messenger;
    private readonly IApiClient _apiClient;
    private readonly IClipboardService _clipboardService;
    private readonly IToolsService _toolsService;
    private readonly IActionLogApiService _actionLogApiService;
    private readonly IUserExperienceService _userExperienceService;
    private readonly IDesktopShortcutService _desktopShortcutService;
    /// <summary>
    /// Used only by Refresh, to queue the tree focus step on the UI thread at Render priority.
    /// </summary>
    private readonly Dispatcher _dispatcher;

    /// <summary>
    /// Upper bound enforced through SelectedItemsLimitReachedErrorMessage for move, delete, connect
    /// and bulk duplicate. Fifty nodes pass; fifty-one show an error and cancel the operation.
    /// </summary>
    private const int TreeItemMultiSelectLimit = 50;

    #region VaultsRefreshState

    /// <summary>
    /// Snapshot of which vault and which tree nodes should be selected after a refresh. It is taken
    /// before Vaults.ReplaceItems runs and applied after it, and it matches nodes by Id rather than
    /// by view model instance.
    /// </summary>
    internal sealed class VaultsRefreshState
    {
        private string? _previouslySelectedVaultId;
        private List<string>? _previouslySelectedTreeItemIds;

        /// <summary>
        /// Private, so instances only come from Capture.
        /// </summary>
        private VaultsRefreshState() { }

        /// <summary>
        /// Requested ids take priority over the current UI selection. The favourites vault id is
        /// the last resort for the vault.
        /// </summary>
        public static VaultsRefreshState Capture(
            VaultsViewModel viewModel,
            string? nextSelectedVaultId,
            string? nextSelectedFolderId,
            string? nextSelectedItemId,
            string favoritesVaultId
        )
        {
            // Example: NewVaultId "V2" gives "V2". With null and active vault "V1" it gives "V1".
            // With nothing active it gives the favourites vault id.
            string previouslySelectedVaultId =
                nextSelectedVaultId
                ?? viewModel.Vaults.ActiveItem?.Vault.Id
                ?? favoritesVaultId;

            // The tuple switch takes the first non-null in the order folder id, item id, active
            // vault. Example: folder "F1" and item "I1" give ["F1"]. Neither id with an active
            // vault copies the Ids of all its selected nodes. Neither id and no active vault gives
            // an empty list.
            List<string> previouslySelectedTreeItemIds = (
                (nextSelectedFolderId, nextSelectedItemId, activeVaultViewModel: viewModel.Vaults.ActiveItem)
            )
            switch
            {
                ({ }, _, _) => [nextSelectedFolderId],
                (_, { }, _) => [nextSelectedItemId],
                (_, _, { }) => viewModel
                    .Vaults.ActiveItem.SelectedTreeItems.Select(f => f.Id)
                    .ToList(),
                _ => [],
            };

            return new VaultsRefreshState
            {
                _previouslySelectedVaultId = previouslySelectedVaultId,
                _previouslySelectedTreeItemIds = previouslySelectedTreeItemIds,
            };
        }

        /// <summary>
        /// Must run after the vault list was replaced. Falls back to the first vault when the
        /// remembered one is gone, and restores tree nodes only when the remembered vault itself
        /// was found.
        /// </summary>
        public async Task TryRestore(VaultsViewModel viewModel)
        {
            VaultViewModel? nextSelectedItem =
                _previouslySelectedVaultId is { }
                    ? viewModel.Vaults.Items.FirstOrDefault(f =>
                        f.Vault.Id == _previouslySelectedVaultId
                    )
                    : viewModel.Vaults.Items.FirstOrDefault();

            // Covers a remembered vault that no longer exists. With an empty vault list this stays
            // null, and ActivateItem receives null.
            nextSelectedItem ??= viewModel.Vaults.Items.FirstOrDefault();

            // Awaited before the tree is touched, so the selection is applied to the vault that is
            // now active.
            await viewModel.Vaults.ActivateItem(nextSelectedItem);

            // A fallback vault keeps its own default selection, because the remembered node Ids
            // belong to another vault.
            if (
                nextSelectedItem is { }
                && nextSelectedItem.Vault.Id == _previouslySelectedVaultId
                && _previouslySelectedTreeItemIds is { } previouslySelectedTreeItemIds
            )
            {
                // Flatten walks all nested children, so a node at any depth can match. Ids that no
                // longer exist are dropped.
                var treeItemsToSelect = nextSelectedItem
                    .TreeItems.Flatten(f => f.Children)
                    .Where(f => previouslySelectedTreeItemIds.Contains(f.Id))
                    .ToList();

                nextSelectedItem.SelectedTreeItems.ReplaceAllWith(treeItemsToSelect);

                // Expands every ancestor up to the root, so each restored node is visible in the
                // tree.
                foreach (var treeItem in treeItemsToSelect)
                {
                    var parent = treeItem.Parent;
                    while (parent is not null)
                    {
                        parent.AdvancedSetExpanded(true);
                        parent = parent.Parent;
                    }
                }
            }
        }
    }

    #endregion

    #region RefreshCommandData

    /// <summary>
    /// Optional selection targets for the next refresh. Each messenger handler sets at most one id.
    /// A null record keeps the current selection.
    /// </summary>
    public record RefreshCommandData(
        string? NextSelectedVaultId,
        string? NextSelectedFolderId,
        string? NextSelectedItemId
    );

    #endregion

    /// <summary>
    /// Each command pairs an Execute method with an optional Can predicate from the regions below.
    /// The messenger registrations at the end connect change notifications to RefreshCommand.
    /// </summary>
    public VaultsViewModel(
        CommandFactory commandFactory,
        IViewModelFactory viewModelFactory,
        IVaultApiService vaultApiService,
        IEmployeeFavoriteApiService employeeFavoriteApiService,
        IVaultFolderApiService vaultFolderApiService,
        IVaultItemApiService vaultItemApiService,
        IDialogService dialogService,
        IMessenger messenger,
        IApiClient apiClient,
        IClipboardService clipboardService,
        IToolsService toolsService,
        IActionLogApiService actionLogApiService,
        IUserExperienceService userExperienceService,
        IDesktopShortcutService desktopShortcutService,
        Dispatcher dispatcher
    )
    {
        _commandFactory = commandFactory;
        _viewModelFactory = viewModelFactory;
        _vaultApiService = vaultApiService;
        _employeeFavoriteApiService = employeeFavoriteApiService;
        _vaultFolderApiService = vaultFolderApiService;
        _vaultItemApiService = vaultItemApiService;
        _dialogService = dialogService;
        _messenger = messenger;
        _apiClient = apiClient;
        _clipboardService = clipboardService;
        _toolsService = toolsService;
        _actionLogApiService = actionLogApiService;
        _userExperienceService = userExperienceService;
        _desktopShortcutService = desktopShortcutService;
        _dispatcher = dispatcher;
        // Typed by RefreshCommandData. Callers pass null for a plain reload that keeps the current
        // vault and selection.
        RefreshCommand = commandFactory.Create<RefreshCommandData>(Refresh).HandleExceptions();
        AdHocConnectionCommand = commandFactory.Create(AdHocConnection).HandleExceptions();

        CreateVaultCommand = commandFactory.Create(CreateVault).HandleExceptions();
        CreateVaultFolderCommand = commandFactory
            .Create(CreateVaultFolder, CanCreateVaultFolder)
            .HandleExceptions();
        CreateVaultItemCommand = commandFactory
            .Create(CreateVaultItem, CanCreateVaultItem)
            .HandleExceptions();
        TreeItemPropertiesCommand = commandFactory
            .Create(TreeItemProperties, CanTreeItemProperties)
            .HandleExceptions();
        RenameTreeItemCommand = commandFactory
            .Create(RenameTreeItem, CanRenameTreeItem)
            .HandleExceptions();
        MoveTreeItemCommand = commandFactory.Create(MoveTreeItem, CanMoveTreeItem).HandleExceptions();
        DeleteTreeItemCommand = commandFactory
            .Create(DeleteTreeItem, CanDeleteTreeItem)
            .HandleExceptions();
        ImportCommand = commandFactory.Create(Import, CanImport).HandleExceptions();
        StartConnectionCommand = commandFactory
            .Create(StartConnection, CanStartConnection)
            .HandleExceptions();
        StartConnectionWithCustomCredentialsCommand = commandFactory
            .Create(StartConnectionWithCustomCredentials, CanStartConnectionWithCustomCredentials)
            .HandleExceptions();
        StartRdpExternallyCommand = commandFactory.Create(StartRdpExternally, CanStartRdpExternally).HandleExceptions();
        DuplicateTreeItemCommand = commandFactory
            .Create(DuplicateTreeItem, CanDuplicateTreeItem)
            .HandleExceptions();
        CopyTreeItemNameCommand = commandFactory
            .Create(CopyTreeItemName, CanCopyTreeItemName)
            .HandleExceptions();
        CopyHostCommand = commandFactory.Create(CopyHost, CanCopyHost).HandleExceptions();
        CopyDomainCommand = commandFactory.Create(CopyDomain, CanCopyDomain).HandleExceptions();
        CopyUsernameCommand = commandFactory.Create(CopyUsername, CanCopyUsername).HandleExceptions();
        CopyPasswordCommand = commandFactory.Create(CopyPassword, CanCopyPassword).HandleExceptions();
        CopyWindowsUsernameCommand = commandFactory.Create(CopyWindowsUsername, CanCopyWindowsUsername).HandleExceptions();
        CopyWindowsPasswordCommand = commandFactory.Create(CopyWindowsPassword, CanCopyWindowsPassword).HandleExceptions();
        PingVaultItemCommand = commandFactory
            .Create(PingVaultItem, CanPingVaultItem)
            .HandleExceptions();
        SetAsFavoriteCommand = commandFactory
            .Create(SetAsFavorite, CanSetAsFavorite)
            .HandleExceptions();
        RemoveFavoriteCommand = commandFactory
            .Create(RemoveFavorite, CanRemoveFavorite)
            .HandleExceptions();
        CreateDesktopShortcutCommand = commandFactory
            .Create(CreateDesktopShortcut, CanCreateDesktopShortcut)
            .HandleExceptions();
        SwitchToNextVaultCommand = commandFactory
            .Create(SwitchToNextVault, CanSwitchToNextVaults)
            .HandleExceptions();
        SwitchToPreviousVaultCommand = commandFactory
            .Create(SwitchToPreviousVault, CanSwitchToPreviousVaults)
            .HandleExceptions();

        // Both groups allow one active screen at a time: one vault shown in the tree and one panel
        // in front.
        Vaults = Groups.Add<VaultViewModel>(nameof(Vaults), GroupActivation.SingleActive);
        Panels = Groups.Add<PanelViewModel>(nameof(Panels), GroupActivation.SingleActive);
        // Seeded from the client, so the status is set before the first
        // ConnectionStatusChangedMessage arrives.
        ConnectionStatus = apiClient.ConnectionStatus;
        // Each change message ends in RefreshCommand. Where there is a changed id, it is passed
        // along so the new object gets selected.
        messenger.Register<ConnectionStatusChangedMessage>(this, OnConnectionStatusChanged);
        messenger.Register<CredentialsChangedMessage>(this, OnCredentialsChanged);
        messenger.Register<VaultChangedMessage>(this, OnVaultChanged);
        messenger.Register<VaultFolderChangedMessage>(this, OnVaultFolderChanged);
        messenger.Register<VaultItemChangedMessage>(this, OnVaultItemChanged);
    }

    /// <summary>
    /// Stored together with NavigationWidth. The setter forwards the current width, so both values
    /// are always written as a pair.
    /// </summary>
    public bool IsNavigationHidden
    {
        get => GetValue<bool>();
        set
        {
            // Persists only when SetValue reports a change, so assigning the same value writes
            // nothing.
            if (SetValue(value))
            {
                _userExperienceService.SetNavigationState(value, NavigationWidth);
            }
        }
    }

    /// <summary>
    /// Mirrors IsNavigationHidden: a change writes both values through SetNavigationState.
    /// </summary>
    public int NavigationWidth
    {
        get => GetValue<int>();
        set
        {
            if (SetValue(value))
            {
                _userExperienceService.SetNavigationState(IsNavigationHidden, value);
            }
        }
    }

    public bool FilterShowOnlyFavorites
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public ScreenGroup<VaultViewModel> Vaults { get; }

    public ScreenGroup<PanelViewModel> Panels { get; }

    /// <summary>
    /// Throws until a view is attached. Refresh's focus step depends on that attach having
    /// happened.
    /// </summary>
    public new VaultsView View => (VaultsView)base.View ?? throw new InvalidOperationException("View is not attached");

    public ConnectionStatus ConnectionStatus
    {
        get => GetValue<ConnectionStatus>();
        private set => SetValue(value);
    }

    #region RefreshCommand

    public Command<RefreshCommandData> RefreshCommand { get; }

    /// <summary>
    /// Favourites are loaded first because the favourites vault id is needed both as the selection
    /// fallback and as the sort key.
    /// </summary>
    private async Task Refresh(RefreshCommandData data)
    {
        var favorites = await _employeeFavoriteApiService.GetEmployeeFavorites();
        var vaults = await _vaultApiService.GetVaultsAsync();

        // Capture reads the current selection, so it has to run before ReplaceItems below.
        var refreshState = VaultsRefreshState.Capture(
            this,
            data?.NextSelectedVaultId,
            data?.NextSelectedFolderId,
            data?.NextSelectedItemId,
            favorites.VaultId
        );
        // Puts the favourites vault first (true sorts ahead of false in descending order), then
        // the rest by name. Example: Zeta, Fav, Alpha with Fav as favourites gives Fav, Alpha,
        // Zeta. The Select is lazy, so vault view models are created when ReplaceItems enumerates
        // them.
        var vaultViewModels = vaults
            .OrderByDescending(f => f.Id == favorites.VaultId)
            .ThenBy(f => f.Name)
            .Select(_viewModelFactory.CreateVaultViewModel);

        // When ReplaceItems returns false, selection restore and focus are both skipped.
        if (!await Vaults.ReplaceItems(vaultViewModels))
        {
            return;
        }

        await refreshState.TryRestore(this);
        // Queued at Render priority with a further 200 ms delay before focusing the first selected
        // node. Awaiting the DispatcherOperation only waits until the async lambda reaches its
        // first await, so Refresh returns before the delay ends.
        await _dispatcher.BeginInvoke(
            DispatcherPriority.Render,
            new Func<Task>(async () =>
            {
                await Task.Delay(200);
                View.VaultTreeViewControl.FocusFirstSelectedItem();
            })
        );
    }

    #endregion

    #region AdHocConnectionCommand

    public Command AdHocConnectionCommand { get; }

    /// <summary>
    /// Ad-hoc sessions are not tied to a vault item. The tools service receives the Panels group to
    /// place the panel into.
    /// </summary>
    private async Task AdHocConnection()
    {
        await _toolsService.StartAdHocConnection(Panels);
    }

    #endregion

    #region CreateVaultCommand

    public Command CreateVaultCommand { get; }

    private async Task CreateVault()
    {
        var createVaultViewModel = _viewModelFactory.CreateCreateVaultViewModel();
        var result = await _dialogService.ShowDialog(createVaultViewModel);
        // Cancel, or a missing CreatedVault, leaves the list untouched. On success the new vault
        // is added and activated directly, without a full refresh.
        if (result != true || createVaultViewModel.CreatedVault is null)
        {
            return;
        }

        var showVaultViewModel = _viewModelFactory.CreateVaultViewModel(
            createVaultViewModel.CreatedVault
        );

        await Vaults.AddItemAndActivate(showVaultViewModel);
    }

    #endregion

    #region CreateVaultFolderCommand

    public Command CreateVaultFolderCommand { get; }

    /// <summary>
    /// Any single selection qualifies, including the vault root, which creates a top-level folder.
    /// </summary>
    private bool CanCreateVaultFolder()
    {
        return Vaults.ActiveItem?.SelectedTreeItems.Count == 1;
    }

    private async Task CreateVaultFolder()
    {
        string vaultId = Vaults.ActiveItem.Vault.Id;

        var treeItem = Vaults.ActiveItem.SelectedTreeItems.FirstOrDefault();
        // Parent rule: the vault root gives null (top level), a folder becomes the parent, and an
        // item uses its containing folder. An item without a parent folder throws.
        string? parentFolderId = treeItem switch
        {
            VaultTreeItemViewModel => null,
            FolderTreeItemViewModel i => i.Id,
            ItemTreeItemViewModel i => i.Parent?.Id ?? throw new InvalidOperationException(),
            _ => throw new InvalidOperationException(),
        };

        var addFolderViewModel = _viewModelFactory.CreateCreateVaultFolderViewModel(
            vaultId,
            parentFolderId
        );

        // The dialog result is not inspected, and this method adds nothing to the tree itself.
        await _dialogService.ShowDialog(addFolderViewModel);
    }

    #endregion

    #region CreateVaultItemCommand

    public Command CreateVaultItemCommand { get; }

    /// <summary>
    /// Only a folder or an item qualifies. The vault root is excluded, so a new item always gets a
    /// parent folder id.
    /// </summary>
    private bool CanCreateVaultItem()
    {
        var selectedTreeItems = Vaults.ActiveItem?.SelectedTreeItems;
        if (selectedTreeItems is not { Count: 1 })
        {
            return false;
        }

        var treeItem = selectedTreeItems[0];
        return treeItem is FolderTreeItemViewModel or ItemTreeItemViewModel;
    }

    private async Task CreateVaultItem()
    {
        string vaultId = Vaults.ActiveItem.Vault.Id;

        var treeItem = Vaults.ActiveItem.SelectedTreeItems.First();
        // Same parent rule as CreateVaultFolder without the vault-root case, which
        // CanCreateVaultItem already rules out.
        string parentFolderId = treeItem switch
        {
            FolderTreeItemViewModel i => i.Id,
            ItemTreeItemViewModel i => i.Parent?.Id ?? throw new InvalidOperationException(),
            _ => throw new InvalidOperationException(),
        };

        var viewModel = _viewModelFactory.CreateCreateVaultItemViewModel(vaultId, parentFolderId);
        await _dialogService.ShowDialog(viewModel);
    }

    #endregion

    #region TreeItemPropertiesCommand

    public Command TreeItemPropertiesCommand { get; }

    private bool CanTreeItemProperties()
    {
        return Vaults.ActiveItem?.SelectedTreeItems.Count == 1;
    }

    private async Task TreeItemProperties()
    {
        var item = Vaults.ActiveItem.SelectedTreeItems.First();

        // The cast to Screen gives the switch expression one result type across all three factory
        // calls.
        var viewModel = item switch
        {
            VaultTreeItemViewModel => (
                Screen
            )_viewModelFactory.CreateVaultPropertiesViewModel(item.Id),
            ItemTreeItemViewModel => _viewModelFactory.CreateVaultItemPropertiesViewModel(item.Id),
            FolderTreeItemViewModel => _viewModelFactory.CreateVaultFolderPropertiesViewModel(item.Id),
            _ => throw new NotImplementedException(),
        };

        await _dialogService.ShowDialog(viewModel);
    }

    #endregion

    #region RenameTreeItemCommand

    public Command RenameTreeItemCommand { get; }

    private bool CanRenameTreeItem()
    {
        return Vaults.ActiveItem?.SelectedTreeItems.Count == 1;
    }

    private async Task RenameTreeItem()
    {
        // Maps the node kind to the rename dialog's object type. The factory also receives the
        // node's Id and current Name.
        var type = Vaults.ActiveItem.SelectedTreeItems.First() switch
        {
            VaultTreeItemViewModel => RenameObjectType.Vault,
            FolderTreeItemViewModel => RenameObjectType.Folder,
            ItemTreeItemViewModel => RenameObjectType.Item,
            _ => throw new InvalidOperationException(),
        };

        var item = Vaults.ActiveItem.SelectedTreeItems.First();

        var renameTreeItemViewModel = _viewModelFactory.CreateRenameTreeItemViewModel(
            type,
            item.Id,
            item.Name
        );

        await _dialogService.ShowDialog(renameTreeItemViewModel);
    }

    #endregion

    #region MoveTreeItemCommand

    public Command MoveTreeItemCommand { get; }

    private bool CanMoveTreeItem()
    {
        // Requires a non-empty selection of folders and items only; any vault root disables it.
        // All() is true on an empty list, hence the separate Count check.
        return (
                Vaults.ActiveItem is { } viewModel
                && viewModel.SelectedTreeItems.All(f => f is ItemTreeItemViewModel or FolderTreeItemViewModel)
            )
            && Vaults.ActiveItem?.SelectedTreeItems.Count > 0;
    }

    private async Task MoveTreeItem()
    {
        // Snapshot taken before any await, so the limit check and the dialog work on the selection
        // as it was when the command ran.
        List<TreeItemViewModel> selectedItems = Vaults.ActiveItem.SelectedTreeItems.ToList();
        if (!await SelectedItemsLimitReachedErrorMessage(selectedItems.Count))
        {
            return;
        }

        // Each entry carries Id, Name and whether it is a folder, which is all the move dialog
        // receives.
        var list = selectedItems
            .Select(item => new MoveVaultChildViewModel.MoveItem(
                item.Id,
                item.Name,
                item is FolderTreeItemViewModel ? MoveObjectType.Folder : MoveObjectType.Item
            ))
            .ToList();

        var viewModel = _viewModelFactory.CreateMoveVaultChildViewModel(list);
        await _dialogService.ShowDialog(viewModel);
    }

    #endregion

    #region DeleteTreeItemCommand

    public Command DeleteTreeItemCommand { get; }

    private bool CanDeleteTreeItem()
    {
        // Vault roots may be deleted here, unlike in move and duplicate.
        if (Vaults.ActiveItem is not { } viewModel)
        {
            return false;
        }

        return viewModel.SelectedTreeItems.Any();
    }

    private async Task DeleteTreeItem()
    {
        // Built with ToListWithoutDuplicateChildren. The limit check and the confirmation text use
        // the count of this list, not of the raw selection.
        List<TreeItemViewModel> selectedItems = Vaults
            .ActiveItem.SelectedTreeItems.ToListWithoutDuplicateChildren();

        if (!await SelectedItemsLimitReachedErrorMessage(selectedItems.Count))
        {
            return;
        }

        // Single-node confirmation: a title plus a message formatted with the node's name, chosen
        // by node kind.
        static (string, string) SingleItem(TreeItemViewModel item) => item switch
        {
            VaultTreeItemViewModel => (
                Texts.VaultsView_Delete_SingleVault_Title,
                Texts.VaultsView_Delete_SingleVault_Message.Format(item.Name)
            ),
            FolderTreeItemViewModel => (
                Texts.VaultsView_Delete_SingleFolder_Title,
                Texts.VaultsView_Delete_SingleFolder_Message.Format(item.Name)
            ),
            ItemTreeItemViewModel => (
                Texts.VaultsView_Delete_SingleItem_Title,
                Texts.VaultsView_Delete_SingleItem_Message.Format(item.Name)
            ),
            _ => throw new InvalidOperationException(),
        };

        (string, string) MultipleItems(IEnumerable<TreeItemViewModel> items, int count)
        {
            // Vault-only and mixed selections get fixed messages, while folder-only and item-only
            // messages are formatted with the count. Example: three folders give the folders
            // message with 3; two folders and one item give the mixed message.
            bool allFolders = items.All(i => i is FolderTreeItemViewModel);
            bool allVaults = items.All(i => i is VaultTreeItemViewModel);
            bool allItems = items.All(i => i is ItemTreeItemViewModel);

            return (
                Texts.VaultsView_Delete_Multiple_Title,
                allVaults ? Texts.VaultsView_Delete_MultipleVaults_Message
                : allFolders ? Texts.VaultsView_Delete_MultipleFolders_Message.Format(count)
                : allItems ? Texts.VaultsView_Delete_MultipleItems_Message.Format(count)
                : Texts.VaultsView_Delete_MixedItems_Message
            );
        }

        (string, string) messageTextTitle = selectedItems.Count == 1
            ? SingleItem(selectedItems.First())
            : MultipleItems(selectedItems, selectedItems.Count);

        // Item1 holds the title and Item2 the message, matching the title-then-message argument
        // order of ShowMessageBox elsewhere in this class.
        string messageText = messageTextTitle.Item1;
        string messageTextTitleValue = messageTextTitle.Item2;

        // Button results are indexed from 0, so 0 is the delete button and any other result aborts
        // below.
        var result = await _dialogService.ShowMessageBox(
            messageText,
            messageTextTitleValue,
            MessageBoxImage.Warning,
            [Texts.VaultsView_Delete_OkButton, Texts.VaultsView_Delete_NoButton]
        );

        // only accept ok press
        if (result != 0)
        {
            return;
        }

        // Deletes one node at a time and keeps going after a failure. Exceptions are collected, so
        // every other selected node is still attempted.
        var exceptions = new List<Exception>();
        foreach (var item in selectedItems)
        {
            try
            {
                switch (item)
                {
                    case VaultTreeItemViewModel vaultTreeItem:
                        await _vaultApiService.DeleteVault(vaultTreeItem.Id);
                        break;
                    case FolderTreeItemViewModel folderTreeItem:
                        await _vaultFolderApiService.DeleteVaultFolder(folderTreeItem.Id);
                        break;
                    case ItemTreeItemViewModel itemTreeItem:
                        await _vaultItemApiService.DeleteVaultItem(itemTreeItem.Id);
                        break;
                    default:
                        throw new InvalidOperationException();
                }
            }
            catch (Exception ex)
            {
                exceptions.Add(ex);
            }
        }

        // Sent even when some deletions failed, so the tree reloads to show what was removed. A
        // null vault id makes the refresh keep the active vault.
        _messenger.Send(new VaultChangedMessage(null));

        if (exceptions.Count > 0)
        {
            // Thrown only after the refresh request, as one AggregateException carrying every
            // failure.
            throw new AggregateException(exceptions);
        }
    }

    #endregion

    #region ImportCommand

    public Command ImportCommand { get; }

    private bool CanImport()
    {
        // Import targets a vault, so exactly one vault root must be selected.
        var selectedTreeItems = Vaults.ActiveItem?.SelectedTreeItems;
        return selectedTreeItems is
            {
                Count: 1,
            }
            && selectedTreeItems[0] is VaultTreeItemViewModel;
    }

    private async Task Import()
    {
        var viewModel = _viewModelFactory.CreateOnDemandImportViewModel(Vaults.ActiveItem.Vault.Id);

        var result = await _dialogService.ShowDialog(viewModel);
        if (result == true)
        {
            // Reloads only when the dialog reports success; cancel leaves the tree as it is.
            await RefreshCommand.QueueExecuteAsync(null);
        }
    }

    #endregion

    #region StartConnectionCommand

    public Command StartConnectionCommand { get; }

    private bool CanStartConnection()
    {
        // Requires connection items only. All() is true on an empty selection, hence the Count
        // check.
        return (
                Vaults.ActiveItem is { } viewModel
                && viewModel.SelectedTreeItems.All(f => f is ItemTreeItemViewModel)
            )
            && Vaults.ActiveItem?.SelectedTreeItems.Count > 0;
    }

    private async Task StartConnection()
    {
        // Checked on the raw selection count, which equals the item count here because the
        // predicate admits items only.
        if (!await SelectedItemsLimitReachedErrorMessage(Vaults.ActiveItem.SelectedTreeItems.Count))
        {
            return;
        }

        var list = Vaults.ActiveItem.SelectedTreeItems.OfType<ItemTreeItemViewModel>().ToList();

        // Panels open one awaited call at a time, in selection order.
        foreach (var item in list)
        {
            await _toolsService.StartVaultItemConnection(Panels, item.Id);
        }
    }

    #endregion

    #region StartConnectionWithCustomCredentialsCommand

    public Command StartConnectionWithCustomCredentialsCommand { get; }

    private bool CanStartConnectionWithCustomCredentials()
    {
        // The custom-credentials path exists only for RDP item nodes.
        var selectedTreeItems = Vaults.ActiveItem?.SelectedTreeItems;
        if (selectedTreeItems is not { Count: 1 })
        {
            return false;
        }

        var treeItem = selectedTreeItems[0] as ItemTreeItemViewModel;
        return treeItem is { Type: VaultItemType.Rdp };
    }

    private async Task StartConnectionWithCustomCredentials()
    {
        var item = Vaults.ActiveItem.SelectedTreeItems.First();
        // The tree node's type enabled the command, but the fetched item's concrete class decides.
        // A non-RDP item throws NotImplementedException.
        var (vaultItem, _) = await _vaultItemApiService.GetVaultItem(item.Id);

        if (vaultItem is VaultItemRdp rdp)
        {
            var viewModel = _viewModelFactory.CreateCustomRdpCredentialsViewModel(item.Name);
            var result = await _dialogService.ShowDialog(viewModel);
            // Cancel, or a dialog without RdpCredentials, opens nothing.
            if (result is true && viewModel.RdpCredentials is { } credentials)
            {
                // The second argument is passed as null and the user-entered credentials as the
                // third.
                var panel = _viewModelFactory.CreateRdpConnectionPanelViewModel(
                    rdp,
                    null,
                    credentials
                );

                await Panels.AddItemAndActivate(panel);
            }
        }
        else
        {
            throw new NotImplementedException();
        }
    }

    #endregion

    #region StartRdpExternallyCommand

    public Command StartRdpExternallyCommand { get; }

    private bool CanStartRdpExternally()
    {
        var selectedTreeItems = Vaults.ActiveItem?.SelectedTreeItems;
        if (selectedTreeItems is not { Count: 1 })
        {
            return false;
        }

        var treeItem = selectedTreeItems[0] as ItemTreeItemViewModel;
        return treeItem is { Type: VaultItemType.Rdp };
    }

    private async Task StartRdpExternally()
    {
        // The predicate guarantees a single RDP item node, which this cast and the null-forgiving
        // Id access rely on.
        var item = Vaults.ActiveItem.SelectedTreeItems.First() as ItemTreeItemViewModel;
        await _toolsService.StartRdpExternally(item!.Id);
    }

    #endregion

    #region DuplicateTreeItemCommand

    public Command DuplicateTreeItemCommand { get; }

    private bool CanDuplicateTreeItem()
    {
        if (Vaults.ActiveItem is not { } viewModel)
        {
            return false;
        }

        // Folders and items only, and the selection must be non-empty, because All() is true for
        // an empty list.
        var canDuplicate = viewModel.SelectedTreeItems.All(f =>
            f is ItemTreeItemViewModel or FolderTreeItemViewModel
        );

        return canDuplicate && Vaults.ActiveItem?.SelectedTreeItems.Count > 0;
    }

    private async Task DuplicateTreeItem()
    {
        // Rename the item upon duplication
        if (Vaults.ActiveItem.SelectedTreeItems is { Count: 1 } selectedTreeItems)
        {
            // A single folder or item opens the rename dialog with a Duplicate object type and
            // returns. In that case this method itself calls no duplicate API.
            switch (selectedTreeItems[0])
            {
                case ItemTreeItemViewModel itemTreeItem:
                    var renameItemViewModel = _viewModelFactory.CreateRenameTreeItemViewModel(
                        RenameObjectType.DuplicateItem,
                        itemTreeItem.Id,
                        itemTreeItem.Name
                    );

                    await _dialogService.ShowDialog(renameItemViewModel);
                    return;

                case FolderTreeItemViewModel folderTreeItem:
                    var renameFolderViewModel = _viewModelFactory.CreateRenameTreeItemViewModel(
                        RenameObjectType.DuplicateFolder,
                        folderTreeItem.Id,
                        folderTreeItem.Name
                    );

                    await _dialogService.ShowDialog(renameFolderViewModel);
                    return;
            }
        }

        // Otherwise, duplicate the tree item(s) without renaming
        if (!await SelectedItemsLimitReachedErrorMessage(Vaults.ActiveItem.SelectedTreeItems.Count))
        {
            return;
        }

        var list = Vaults.ActiveItem.SelectedTreeItems.ToListWithoutDuplicateChildren();

        foreach (var item in list)
        {
            switch (item)
            {
                case ItemTreeItemViewModel itemTreeItem:
                    // Each duplicate is sent with an empty request object, whereas the
                    // single-selection path asks for a name first.
                    await _vaultItemApiService.DuplicateVaultItem(itemTreeItem.Id, new());
                    break;
                case FolderTreeItemViewModel folderTreeItem:
                    await _vaultFolderApiService.DuplicateVaultFolder(folderTreeItem.Id, new());
                    break;
            }
        }

        // One refresh request after all duplicates. Null keeps the active vault and selection.
        _messenger.Send(new VaultChangedMessage(null));
    }

    #endregion

    #region CopyTreeItemNameCommand

    public Command CopyTreeItemNameCommand { get; }

    private bool CanCopyTreeItemName()
    {
        // Enabled for any non-empty selection, but only the first selected node's name is copied.
        return Vaults.ActiveItem?.SelectedTreeItems.Any() == true;
    }

    private async Task CopyTreeItemName()
    {
        var item = Vaults.ActiveItem.SelectedTreeItems.First();

        await _clipboardService.SetText(item.Name);
    }

    #endregion

    #region CopyHostCommand

    public Command CopyHostCommand { get; }

    private bool CanCopyHost()
    {
        // Hosts exist only on RDP, SSH and VNC items.
        var selectedTreeItems = Vaults.ActiveItem?.SelectedTreeItems;
        if (selectedTreeItems is not { Count: 1 })
        {
            return false;
        }

        var treeItem = selectedTreeItems[0] as ItemTreeItemViewModel;
        return treeItem?.Type
            is VaultItemType.Rdp
                or VaultItemType.Ssh
                or VaultItemType.Vnc;
    }

    private async Task CopyHost()
    {
        var item = Vaults.ActiveItem.SelectedTreeItems.First();

        // The host is read from the fetched item rather than the tree node. The switch dispatches
        // on the item's concrete class.
        var (vaultItem, _) = await _vaultItemApiService.GetVaultItem(item.Id);

        var host = vaultItem switch
        {
            VaultItemRdp rdp => rdp.Host,
            VaultItemSsh ssh => ssh.Host,
            VaultItemVnc vnc => vnc.Host,
            _ => throw new NotImplementedException(),
        };

        await _clipboardService.SetText(host);
    }

    #endregion

    #region CopyDomainCommand

    public Command CopyDomainCommand { get; }

    private bool CanCopyDomain()
    {
        // Domain is an RDP-only credential field.
        var selectedTreeItems = Vaults.ActiveItem?.SelectedTreeItems;
        if (selectedTreeItems is not { Count: 1 })
        {
            return false;
        }

        var treeItem = selectedTreeItems[0] as ItemTreeItemViewModel;
        return treeItem is { Type: VaultItemType.Rdp };
    }

    private async Task CopyDomain()
    {
        var item = Vaults.ActiveItem.SelectedTreeItems.First() as ItemTreeItemViewModel;
        // Credentials are fetched on every copy. A result that is not RDP credentials throws in
        // the switch.
        var credentials = await _vaultItemApiService.GetVaultItemCredentials(item!.Id);
        var domain = credentials switch
        {
            VaultItemRdpCredentials rdp => rdp.Domain,
            _ => throw new NotImplementedException(),
        };

        await _clipboardService.SetText(domain);
    }

    #endregion

    #region CopyUsernameCommand

    public Command CopyUsernameCommand { get; }

    private bool CanCopyUsername()
    {
        // Only RDP and SSH items carry a username; VNC is excluded here even though it has a
        // password.
        var selectedTreeItems = Vaults.ActiveItem?.SelectedTreeItems;
        if (selectedTreeItems is not { Count: 1 })
        {
            return false;
        }

        var treeItem = selectedTreeItems[0] as ItemTreeItemViewModel;
        return treeItem?.Type
            is VaultItemType.Rdp
                or VaultItemType.Ssh;
    }

    private async Task CopyUsername()
    {
        var item = Vaults.ActiveItem.SelectedTreeItems.First() as ItemTreeItemViewModel;
        var credentials = await _vaultItemApiService.GetVaultItemCredentials(item!.Id);
        var username = credentials switch
        {
            VaultItemRdpCredentials rdp => rdp.Username,
            VaultItemSshCredentials ssh => ssh.Username,
            _ => throw new NotImplementedException(),
        };

        await _clipboardService.SetText(username);
    }

    #endregion

    #region CopyPasswordCommand

    public Command CopyPasswordCommand { get; }

    private bool CanCopyPassword()
    {
        // Besides the item type, the current user needs the AccessPasswords right. A missing user
        // or rights object counts as no right because of the == true comparison.
        var selectedTreeItems = Vaults.ActiveItem?.SelectedTreeItems;
        if (selectedTreeItems is not { Count: 1 })
        {
            return false;
        }

        var treeItem = selectedTreeItems[0] as ItemTreeItemViewModel;
        return treeItem?.Type
                is VaultItemType.Rdp
                    or VaultItemType.Ssh
                    or VaultItemType.Vnc
            && _apiClient.CurrentUser?.Rights?.AccessPasswords == true;
    }

    private async Task CopyPassword()
    {
        var itemTreeItem = (ItemTreeItemViewModel)Vaults.ActiveItem.SelectedTreeItems.First();
        var credentials = await _vaultItemApiService.GetVaultItemCredentials(itemTreeItem.Id);

        // The password is chosen by the credential class the API returns.
        var password = credentials switch
        {
            VaultItemRdpCredentials rdp => rdp.Password,
            VaultItemSshCredentials ssh => ssh.Password,
            VaultItemVncCredentials vnc => vnc.Password,
            _ => throw new NotImplementedException(),
        };

        // The audit entry is chosen by the tree node's Type. A type without a helper logs nothing.
        var actionLog = itemTreeItem.Type switch
        {
            VaultItemType.Rdp => ActionLogHelper.CopyRdpPassword(itemTreeItem.Id, itemTreeItem.Name),
            VaultItemType.Ssh => ActionLogHelper.CopySshPassword(itemTreeItem.Id, itemTreeItem.Name),
            VaultItemType.Vnc => ActionLogHelper.CopyVncPassword(itemTreeItem.Id, itemTreeItem.Name),
            _ => null,
        };

        // The audit log is written before the clipboard is set, so if CreateActionLog throws, the
        // password is never copied.
        if (actionLog is not null)
        {
            await _actionLogApiService.CreateActionLog(actionLog);
        }

        await _clipboardService.SetText(password);
    }

    #endregion

    #region CopyWindowsUsernameCommand

    public Command CopyWindowsUsernameCommand { get; }

    private bool CanCopyWindowsUsername()
    {
        // Windows credentials exist only on Supremo and TeamViewer items.
        var selectedTreeItems = Vaults.ActiveItem?.SelectedTreeItems;
        if (selectedTreeItems is not { Count: 1 })
        {
            return false;
        }

        var treeItem = selectedTreeItems[0] as ItemTreeItemViewModel;
        return treeItem?.Type
            is VaultItemType.Supremo
                or VaultItemType.TeamViewer;
    }

    private async Task CopyWindowsUsername()
    {
        var item = Vaults.ActiveItem.SelectedTreeItems.First() as ItemTreeItemViewModel;
        var credentials = await _vaultItemApiService.GetVaultItemCredentials(item!.Id);
        var windowsUsername = credentials switch
        {
            VaultItemSupremoCredentials supremo => supremo.WindowsUsername,
            VaultItemTeamViewerCredentials teamViewer => teamViewer.WindowsUsername,
            _ => throw new NotImplementedException(),
        };

        await _clipboardService.SetText(windowsUsername);
    }

    #endregion

    #region CopyWindowsPasswordCommand

    public Command CopyWindowsPasswordCommand { get; }

    private bool CanCopyWindowsPassword()
    {
        // Same AccessPasswords requirement as CopyPassword, with the same handling of a missing
        // user or rights object.
        var selectedTreeItems = Vaults.ActiveItem?.SelectedTreeItems;
        if (selectedTreeItems is not { Count: 1 })
        {
            return false;
        }

        var treeItem = selectedTreeItems[0] as ItemTreeItemViewModel;
        return treeItem?.Type
                is VaultItemType.Supremo
                    or VaultItemType.TeamViewer
            && _apiClient.CurrentUser?.Rights?.AccessPasswords == true;
    }

    private async Task CopyWindowsPassword()
    {
        var itemTreeItem = (ItemTreeItemViewModel)Vaults.ActiveItem.SelectedTreeItems.First();

        // Here the audit entry is written before the credentials are fetched. A failing log call
        // stops the copy.
        await _actionLogApiService.CreateActionLog(
            ActionLogHelper.CopyWindowsPassword(itemTreeItem.Id, itemTreeItem.Name)
        );

        var credentials = await _vaultItemApiService.GetVaultItemCredentials(itemTreeItem.Id);
        var windowsPassword = credentials switch
        {
            VaultItemSupremoCredentials supremo => supremo.WindowsPassword,
            VaultItemTeamViewerCredentials teamViewer => teamViewer.WindowsPassword,
            _ => throw new NotImplementedException(),
        };

        await _clipboardService.SetText(windowsPassword);
    }

    #endregion

    #region PingVaultItemCommand

    public Command PingVaultItemCommand { get; }

    private bool CanPingVaultItem()
    {
        // Ping is offered for the same three host-bearing types as CopyHost.
        var selectedTreeItems = Vaults.ActiveItem?.SelectedTreeItems;
        if (selectedTreeItems is not { Count: 1 })
        {
            return false;
        }

        var treeItem = selectedTreeItems[0] as ItemTreeItemViewModel;
        return treeItem?.Type
            is VaultItemType.Rdp
                or VaultItemType.Ssh
                or VaultItemType.Vnc;
    }

    private async Task PingVaultItem()
    {
        var item = Vaults.ActiveItem.SelectedTreeItems.First() as ItemTreeItemViewModel;
        // The host comes from the fetched item. The tools service receives only the host string.
        var (vaultItem, _) = await _vaultItemApiService.GetVaultItem(item!.Id);
        var host = vaultItem switch
        {
            VaultItemRdp rdp => rdp.Host,
            VaultItemSsh ssh => ssh.Host,
            VaultItemVnc vnc => vnc.Host,
            _ => throw new NotImplementedException(),
        };

        await _toolsService.Ping(host);
    }

    #endregion

    #region SetAsFavoriteCommand

    public Command SetAsFavoriteCommand { get; }

    private bool CanSetAsFavorite()
    {
        // Enabled only when no selected node is a favourite. With no active vault, null is not
        // equal to false, so it stays disabled. An empty selection enables it, with nothing to
        // add.
        return Vaults.ActiveItem?.SelectedTreeItems.Any(f => f.IsFavorite) == false;
    }

    private async Task SetAsFavorite()
    {
        // Under the predicate this keeps the whole selection, but it still skips any node that is
        // already a favourite.
        var list = Vaults.ActiveItem.SelectedTreeItems.Where(item => !item.IsFavorite).ToList();

        foreach (var item in list)
        {
            // Maps node kinds to the favourite object type sent to the API. Each favourite is
            // added with its own awaited call.
            var type = item switch
            {
                VaultTreeItemViewModel => ObjectType.Vault,
                FolderTreeItemViewModel => ObjectType.VaultFolder,
                ItemTreeItemViewModel => ObjectType.VaultItem,
                _ => throw new NotImplementedException(),
            };

            await _employeeFavoriteApiService.AddFavorite(
                new()
                {
                    ObjectType = type,
                    ObjectId = item.Id,
                }
            );
        }

        // One refresh after all calls reloads the vault list, including the favourites vault. Null
        // keeps the current selection.
        await RefreshCommand.QueueExecuteAsync(null);
    }

    #endregion

    #region RemoveFavoriteCommand

    public Command RemoveFavoriteCommand { get; }

    private bool CanRemoveFavorite()
    {
        // Enabled when at least one selected node is a favourite. Only those favourites are
        // removed below.
        return Vaults.ActiveItem?.SelectedTreeItems.Any(f => f.IsFavorite) == true;
    }

    private async Task RemoveFavorite()
    {
        var list = Vaults.ActiveItem.SelectedTreeItems.Where(item => item.IsFavorite).ToList();

        foreach (var item in list)
        {
            var type = item switch
            {
                VaultTreeItemViewModel => ObjectType.Vault,
                FolderTreeItemViewModel => ObjectType.VaultFolder,
                ItemTreeItemViewModel => ObjectType.VaultItem,
                _ => throw new NotImplementedException(),
            };

            await _employeeFavoriteApiService.DeleteFavorite(
                new()
                {
                    ObjectType = type,
                    ObjectId = item.Id,
                }
            );
        }

        await RefreshCommand.QueueExecuteAsync(null);
    }

    #endregion

    #region CreateDesktopShortcutCommand

    public Command CreateDesktopShortcutCommand { get; }

    private bool CanCreateDesktopShortcut()
    {
        var selectedTreeItems = Vaults.ActiveItem?.SelectedTreeItems;
        return selectedTreeItems is { Count: 1 } && selectedTreeItems[0] is ItemTreeItemViewModel;
    }

    private async Task CreateDesktopShortcut()
    {
        var item = Vaults.ActiveItem.SelectedTreeItems.OfType<ItemTreeItemViewModel>().First();
        // The shortcut is built from the fetched item, and the success box shows the fetched
        // item's name, not the tree node's.
        var (vaultItem, _) = await _vaultItemApiService.GetVaultItem(item.Id);

        await _desktopShortcutService.CreateDesktopShortcut(vaultItem);

        await _dialogService.ShowMessageBox(
            Texts.VaultsViewModel_CreateDesktopShortcut_Success_Title,
            Texts.VaultsViewModel_CreateDesktopShortcut_Success_Message.Format(vaultItem.Name),
            MessageBoxImage.Information
        );
    }

    #endregion

    #region SwitchToNextVaultCommand

    public Command SwitchToNextVaultCommand { get; }

    private bool CanSwitchToNextVaults()
    {
        // Cycling needs at least two vaults.
        return Vaults.Items.Count > 1;
    }

    private async Task SwitchToNextVault()
    {
        // Wraps around: with 3 vaults and index 2 active, (2 + 1) % 3 = 0 selects the first. With
        // no active vault, IndexOf gives -1 and the result is 0.
        int currentIndex = Vaults.Items.IndexOf(Vaults.ActiveItem);
        int nextIndex = (currentIndex + 1) % Vaults.Items.Count;
        await Vaults.ActivateItem(Vaults.Items[nextIndex]);
    }

    #endregion

    #region SwitchToPreviousVaultCommand

    public Command SwitchToPreviousVaultCommand { get; }

    private bool CanSwitchToPreviousVaults()
    {
        return Vaults.Items.Count > 1;
    }

    private async Task SwitchToPreviousVault()
    {
        int currentIndex = Vaults.Items.IndexOf(Vaults.ActiveItem);
        // Adding Count keeps the operand non-negative before the modulo: with 3 vaults and index
        // 0, (0 - 1 + 3) % 3 = 2 selects the last.
        int nextIndex = (currentIndex - 1 + Vaults.Items.Count) % Vaults.Items.Count;
        await Vaults.ActivateItem(Vaults.Items[nextIndex]);
    }

    #endregion

    #region Drag'n'Drop

    /// <summary>
    /// Dropping onto the current parent does nothing. Supported moves are item into folder, folder
    /// into folder and folder onto the vault root. Every other pair, including any vault as the
    /// source, throws NotSupportedException. No refresh is requested here.
    /// </summary>
    public async Task DragAndDropMoveItem(TreeItemViewModel source, TreeItemViewModel newParent)
    {
        if (source.Parent == newParent)
        {
            return;
        }

        switch (source, newParent)
        {
            // HasValue = true marks the folder id as changed in this update, and Value is the
            // target folder.
            case (
                    ItemTreeItemViewModel sourceItemTreeItem,
                    FolderTreeItemViewModel targetFolderTreeItem
                ):
                await _vaultItemApiService.UpdateVaultItem(
                    sourceItemTreeItem.Id,
                    new()
                    {
                        NewVaultFolderId = new()
                        {
                            HasValue = true,
                            Value = targetFolderTreeItem.Id,
                        },
                    }
                );
                break;

            // Re-parents the folder under the target folder with the same HasValue/Value pattern.
            case (
                    FolderTreeItemViewModel sourceFolderTreeItem,
                    FolderTreeItemViewModel targetFolderTreeItem
                ):
                await _vaultFolderApiService.UpdateVaultFolder(
                    sourceFolderTreeItem.Id,
                    new()
                    {
                        NewParentFolderId = new()
                        {
                            HasValue = true,
                            Value = targetFolderTreeItem.Id,
                        },
                    }
                );
                break;

            // Dropping on the vault root sends a null parent with HasValue = true, which makes the
            // folder top-level. The vault root's own id is not sent.
            case (
                    FolderTreeItemViewModel sourceFolderTreeItem,
                    VaultTreeItemViewModel targetVaultTreeItem
                ):
                await _vaultFolderApiService.UpdateVaultFolder(
                    sourceFolderTreeItem.Id,
                    new()
                    {
                        NewParentFolderId = new()
                        {
                            HasValue = true,
                            Value = null,
                        },
                    }
                );
                break;

            default:
                throw new NotSupportedException();
        }
    }

    #endregion

    #region Lifecycle

    /// <summary>
    /// Falls back to a visible navigation and a width of 220 when no options were stored. These
    /// assignments go through the setters, so they persist whenever they change the value.
    /// </summary>
    protected override async Task OnInitializeAsync()
    {
        IsNavigationHidden = _userExperienceService.Options.IsNavigationHidden ?? false;
        NavigationWidth = _userExperienceService.Options.NavigationWidth ?? 220;

        // Start initial refresh
        RefreshCommand.ExecuteAsync(null);

        // Dashboard
        var dashboardPanelViewModel = _viewModelFactory.CreateDashboardPanelViewModel();
        // The dashboard is the first panel added and becomes the active one.
        await Panels.AddItemAndActivate(dashboardPanelViewModel);
    }

    protected override async Task<bool> CanCloseAsync()
    {
        // Only panels whose status is Connected count. Example: two connected panels list both
        // display names, one per line, in the prompt.
        var connectedPanels = Panels
            .Items.Where(f => f.Status?.Type == PanelStatusType.Connected)
            .ToList();

        // Check for connected panels
        if (connectedPanels.Count == 0)
        {
            return true;
        }

        // Prompt confirmation from user
        var result = await _dialogService.ShowMessageBox(
            Texts.VaultsView_OpenConnections_Title,
            Texts.VaultsView_OpenConnections_Message.Format(
                connectedPanels.Count,
                string.Join(Environment.NewLine, connectedPanels.Select(f => f.DisplayName))
            ),
            MessageBoxImage.Question,
            [
                Texts.VaultsView_OpenConnections_OkButton,
                Texts.VaultsView_OpenConnections_CancelButton,
            ]
        );

        // only accept ok press
        if (result == 1)
        {
            // Index 1 is the cancel button, which keeps the window open. Any other result allows
            // closing.
            return false;
        }

        return true;
    }

    protected override async Task OnViewAttached()
    {
        // Reopening previous panels starts only once a view is attached.
        await ShowPreviouslyOpenVaultItems();
    }

    private async Task ShowPreviouslyOpenVaultItems()
    {
        // Only entries stored for the current user are offered. With no current user, only entries
        // whose user id is null match.
        var openedVaultItems = _userExperienceService
            .Options.PreviouslyOpenVaultItemIds?.Where(f =>
                f.CurrentUserId == _apiClient.CurrentUser?.Id
            )
            .ToArray();

        // Subscribed before the early return, so every later panel change rewrites the stored list
        // from Panels.Items, including the panels reopened below.
        Panels.ItemsChanged += async (_, _) =>
        {
            await _userExperienceService.SetPreviouslyOpenVaultItemIds(Panels.Items);
        };

        if (openedVaultItems is null or [])
        {
            return;
        }

        // Waits two seconds before prompting, and clears the stored list before the user answers.
        // If they decline, the list stays empty until the panels change.
        await Task.Delay(TimeSpan.FromSeconds(2));
        await _userExperienceService.SetPreviouslyOpenVaultItemIds([]);

        // Prompt confirmation from user
        var result = await _dialogService.ShowMessageBox(
            Texts.VaultsView_PreviousConnections_Title,
            Texts.VaultsView_PreviousConnections_Message.Format(
                string.Join(Environment.NewLine, openedVaultItems.Select(f => f.Name))
            ),
            MessageBoxImage.Question,
            [
                Texts.VaultsView_PreviousConnections_OkButton,
                Texts.VaultsView_PreviousConnections_NoButton,
            ]
        );

        // only accept ok press
        if (result == 1)
        {
            // Index 1 is the no button, so nothing is reopened.
            return;
        }

        // Entries reopen one by one in stored order. A null Id is passed to GetVaultItem as an
        // empty string.
        foreach (var openVaultItem in openedVaultItems)
        {
            var (vaultItem, _) = await _vaultItemApiService.GetVaultItem(
                openVaultItem.Id ?? string.Empty
            );

            // Builds a generic connection panel from the fetched item, unlike the
            // custom-credentials path, which builds an RDP panel directly.
            var panel = _viewModelFactory.CreateVaultItemConnectionPanelViewModel(vaultItem);

            await Panels.AddItemAndActivate(panel);
        }
    }

    #endregion

    #region Event handlers

    private async void OnConnectionStatusChanged(ConnectionStatusChangedMessage message)
    {
        ConnectionStatus = message.ConnectionStatus;
        // A refresh is requested only on the change from disconnected to connected. Updates while
        // already connected only set the property.
        if (!message.OldConnectionStatus.IsConnected && message.ConnectionStatus.IsConnected)
        {
            await RefreshCommand.QueueExecuteAsync(null);
        }
    }

    private async void OnCredentialsChanged(CredentialsChangedMessage message)
    {
        // Reloads when the user identity changes, including a login from no user and a logout to
        // none.
        if (message.CurrentUser?.Id != message.OldCurrentUser?.Id)
        {
            await RefreshCommand.QueueExecuteAsync(null);
        }
    }

    private async void OnVaultChanged(VaultChangedMessage message)
    {
        // A null NewVaultId makes Capture fall back to the active vault and its current selection.
        // Delete and duplicate rely on this to keep the selection.
        await RefreshCommand.QueueExecuteAsync(
            new(NextSelectedVaultId: message.NewVaultId, null, null)
        );
    }

    private async void OnVaultFolderChanged(VaultFolderChangedMessage message)
    {
        // The new folder id takes precedence in Capture. The vault id is null, so the active vault
        // stays selected.
        await RefreshCommand.QueueExecuteAsync(
            new(NextSelectedVaultId: null, NextSelectedFolderId: message.NewFolderId, null)
        );
    }

    private async void OnVaultItemChanged(VaultItemChangedMessage message)
    {
        // The new item id is selected after the refresh, inside the vault that was active.
        await RefreshCommand.QueueExecuteAsync(
            new(NextSelectedVaultId: null, null, NextSelectedItemId: message.NewItemId)
        );
    }

    #endregion

    #region Helpers

    /// <summary>
    /// Returns true when the operation may proceed. Example: 50 returns true silently; 51 shows the
    /// error box and returns false, and callers then return early.
    /// </summary>
    private async Task<bool> SelectedItemsLimitReachedErrorMessage(int count)
    {
        if (count <= TreeItemMultiSelectLimit)
        {
            return true;
        }

        await _dialogService.ShowMessageBox(
            Texts.VaultsView_Multiple_Operation_Limit_Reached_Title,
            Texts.VaultsView_Multiple_Operation_Limit_Reached_Message,
            MessageBoxImage.Error
        );

        return false;
    }

    #endregion
}
