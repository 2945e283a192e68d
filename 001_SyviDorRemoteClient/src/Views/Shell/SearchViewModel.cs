/*
 * Drives a search box with a results popup: every change to the search text or the search scope
 * re-runs the search through the search API. A chosen result can be opened in the vault tree,
 * shown in a properties dialog, or connected. Results replace the shared SearchResults collection,
 * and the first one is preselected. Acting on a result first clears the text, and through the same
 * change handler that empties the results and closes the popup. The scope is read from and written
 * back to the user experience options.
 */
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.Tools;
using SyviDor.Remote.Client.Services.UserExperience;
using SyviDor.Remote.Client.Services.ViewModels;

namespace SyviDor.Remote.Client.Views.Shell;

public class SearchViewModel : Screen
{
    private readonly CommandFactory _commandFactory;
    private readonly ISearchApiService _searchApiService;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IDialogService _dialogService;
    private readonly IVaultItemApiService _vaultItemApiService;
    private readonly IToolsService _toolsService;
    private readonly IUserExperienceService _userExperienceService;

    /// <summary>
    /// Rebuilt whole on every search and emptied when the text is too short; the popup opens only
    /// while it holds items.
    /// </summary>
    public SyviDorObservableCollection<SearchItem> SearchResults { get; } = [];

    public SearchViewModel(
        CommandFactory commandFactory,
        ISearchApiService searchApiService,
        IViewModelFactory viewModelFactory,
        IDialogService dialogService,
        IVaultItemApiService vaultItemApiService,
        IToolsService toolsService,
        IUserExperienceService userExperienceService)
    {
        _commandFactory = commandFactory;
        _searchApiService = searchApiService;
        _viewModelFactory = viewModelFactory;
        _dialogService = dialogService;
        _vaultItemApiService = vaultItemApiService;
        _toolsService = toolsService;
        _userExperienceService = userExperienceService;

        // Falls back to the current vault when no scope was stored. This runs before the change
        // handler below is attached, so it starts no search.
        CurrentSearchScope = _userExperienceService.Options.LastSearchScope ?? SearchScope.CurrentVault;
        SearchCommand = commandFactory.Create(Search);
        ExecuteSelectedSearchResultCommand = commandFactory.Create<SearchAction>(ExecuteSelectedSearchResult, CanExecuteSelectedSearchResult);
        ToggleSearchScopeCommand = commandFactory.Create(ToggleSearchScope);

        // Text and scope changes both queue the same search; other property changes, including
        // SelectedSearchResult, are ignored.
        PropertyChanged += async (s, e) =>
        {
            if (e.PropertyName == nameof(SearchText))
            {
                await SearchCommand.QueueExecuteAsync();
            }
            else if (e.PropertyName == nameof(CurrentSearchScope))
            {
                await SearchCommand.QueueExecuteAsync();
            }
        };
    }

    /// <summary>
    /// Throws unless an actual SearchView is attached, so Search and Focus need the view to be
    /// loaded.
    /// </summary>
    public SearchView View => base.View as SearchView ?? throw new InvalidOperationException("View is null or not of type SearchView.");
    public ShellViewModel ParentShellViewModel => GetParent<ShellViewModel>() ?? throw new InvalidOperationException("Parent is null or not of type ShellViewModel.");

    public string? SearchText
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public SearchItem? SelectedSearchResult
    {
        get => GetValue<SearchItem?>();
        set => SetValue(value);
    }

    public SearchScope CurrentSearchScope
    {
        get => GetValue<SearchScope>();
        set
        {
            if (SetValue(value))
            {
                // Persists the scope only when SetValue reports a change, so assigning the same
                // scope again writes nothing.
                _userExperienceService.SetLastSearchScope(value);
            }
        }
    }

    public Command SearchCommand { get; }

    private async Task Search()
    {
        // Text that is blank or shorter than three characters clears the results instead of
        // searching: "ab" clears, while "abc" and even " ab" (length 3, not blank) are sent.
        if (string.IsNullOrWhiteSpace(SearchText) ||
            SearchText.Length < 3)
        {
            SearchResults.Clear();
            SelectedSearchResult = null;
            View.SearchPopupEdit.ClosePopup();
            return;
        }

        // A null vault id is sent both for the all-vaults scope and when no vault is active in the
        // current-vault scope.
        var currentVaultId = CurrentSearchScope == SearchScope.CurrentVault
            ? ParentShellViewModel.VaultsViewModel.Vaults.ActiveItem?.Vault.Id
            : null;

        var data = await _searchApiService.Search(new Search
        {
            SearchText = SearchText,
            VaultId = currentVaultId,
        });

        SearchResults.ReplaceAllWith(data);
        // The first hit is preselected so the execute command can run at once; an empty result
        // leaves the selection null and CanExecuteSelectedSearchResult false.
        SelectedSearchResult = SearchResults.FirstOrDefault();

        if (SearchResults.Count > 0)
        {
            View.SearchPopupEdit.ShowPopup();
        }
        else
        {
            View.SearchPopupEdit.ClosePopup();
        }
    }

    public Command<SearchAction> ExecuteSelectedSearchResultCommand { get; }

    /// <summary>
    /// The action is not checked here; only a selection is required, and a result type the action
    /// does not handle simply does nothing when run.
    /// </summary>
    private bool CanExecuteSelectedSearchResult(SearchAction parameter)
    {
        return SelectedSearchResult is not null;
    }

    private async Task ExecuteSelectedSearchResult(SearchAction parameter)
    {
        // Captured before any branch because ClearSearch can set SelectedSearchResult to null
        // through the change handler before navigation finishes.
        var item = SelectedSearchResult;

        // Each branch clears the search only after its ids are checked, so a result missing a
        // needed id leaves the text and popup as they were.
        if (parameter is SearchAction.Open or SearchAction.Default)
        {
            if (item?.Type == SearchItemType.Vault && item.VaultId is not null)
            {
                ClearSearch();
                await ShellNavigationHelper.NavigateToVaultTreeItem(ParentShellViewModel, item.VaultId, item.VaultId);
            }
            else if (item?.Type == SearchItemType.VaultFolder && item.VaultId is not null && item.VaultFolderId is not null)
            {
                ClearSearch();
                await ShellNavigationHelper.NavigateToVaultTreeItem(ParentShellViewModel, item.VaultId, item.VaultFolderId);
            }
            else if (item?.Type == SearchItemType.VaultItem && item.VaultId is not null && item.VaultItemId is not null)
            {
                ClearSearch();
                await ShellNavigationHelper.NavigateToVaultTreeItem(ParentShellViewModel, item.VaultId, item.VaultItemId);
            }
        }
        else if (parameter == SearchAction.Properties)
        {
            if (item?.Type == SearchItemType.Vault && item.VaultId is not null)
            {
                ClearSearch();
                var dialogViewModel = _viewModelFactory.CreateVaultPropertiesViewModel(item.VaultId);
                await _dialogService.ShowDialog(dialogViewModel);
            }
            else if (item?.Type == SearchItemType.VaultFolder && item.VaultId is not null && item.VaultFolderId is not null)
            {
                ClearSearch();
                var dialogViewModel = _viewModelFactory.CreateVaultFolderPropertiesViewModel(item.VaultFolderId);
                await _dialogService.ShowDialog(dialogViewModel);
            }
            else if (item?.Type == SearchItemType.VaultItem && item.VaultId is not null && item.VaultItemId is not null)
            {
                ClearSearch();
                var dialogViewModel = _viewModelFactory.CreateVaultItemPropertiesViewModel(item.VaultItemId);
                await _dialogService.ShowDialog(dialogViewModel);
            }
        }
        else if (parameter == SearchAction.StartVaultItemConnection)
        {
            // Only vault items can be connected; other result types are ignored here. The panels
            // argument is null when the shell has no vaults view model.
            if (item?.Type == SearchItemType.VaultItem && item.VaultId is not null && item.VaultItemId is not null)
            {
                ClearSearch();
                await _toolsService.StartVaultItemConnection(ParentShellViewModel.VaultsViewModel?.Panels, item.VaultItemId);
            }
        }
    }

    public Command ToggleSearchScopeCommand { get; }

    /// <summary>
    /// Only flips between the two scopes; the setter persists the new scope and the change handler
    /// re-runs the search.
    /// </summary>
    private void ToggleSearchScope()
    {
        CurrentSearchScope = CurrentSearchScope == SearchScope.CurrentVault
            ? SearchScope.AllVaults
            : SearchScope.CurrentVault;
    }

    public void Focus()
    {
        View.SearchPopupEdit.Focus();
    }

    private void ClearSearch()
    {
        SearchText = null;
    }
}
