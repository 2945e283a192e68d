/*
 * Code-behind for the search box and its result list, turning keys, double-clicks and row buttons
 * into calls on SearchViewModel. Arrow keys move the selected result with wrap-around at both ends
 * and pass focus between the popup edit and the list. Enter runs the default action, Alt+Enter the
 * Properties action, Ctrl+Enter a connection start, and Ctrl+F toggles the search scope. Every
 * action goes through ExecuteSelectedSearchResultCommand, which works on SelectedSearchResult, so
 * the row buttons select their row first.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Editors;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Services.ApiClients;

namespace SyviDor.Remote.Client.Views.Shell;

public partial class SearchView
{
    private readonly IFilesApiService _filesApiService;
    
    public SearchView(IFilesApiService filesApiService)
    {
        _filesApiService = filesApiService;
        InitializeComponent();
    }
    
    /// <summary>
    /// Throws when the DataContext is not a SearchViewModel, so the handlers below only work once
    /// the view model is bound.
    /// </summary>
    public SearchViewModel ViewModel => DataContext as SearchViewModel ?? throw new InvalidOperationException("DataContext is null or not of type SearchViewModel.");

    /// <summary>
    /// Image lookup is passed to VaultHelper together with the injected files service, which is the
    /// only use of that service here.
    /// </summary>
    public ImageSource GetImage(SearchItem item)
    {
        return Views.Vaults.VaultHelper.GetImage(item, _filesApiService);
    }

    private async void SearchPopupEdit_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Down && ViewModel.SearchResults.Count > 0)
        {
            // Example with 3 results: with none selected, index is -1 and the selection moves to
            // 0. From the last result, index 2, it wraps to 0.
            int index = ViewModel.SelectedSearchResult == null ? -1 : ViewModel.SearchResults.IndexOf(ViewModel.SelectedSearchResult);
            int newIndex = index < ViewModel.SearchResults.Count - 1? index + 1 : 0;
            ViewModel.SelectedSearchResult = ViewModel.SearchResults[newIndex];
        }
        else if (e.Key == Key.Up && ViewModel.SearchResults.Count > 0)
        {
            // With nothing selected, the index starts at Count, so Up picks the last result. Up on
            // the first result also wraps to the last.
            int index = ViewModel.SelectedSearchResult == null ? ViewModel.SearchResults.Count : ViewModel.SearchResults.IndexOf(ViewModel.SelectedSearchResult);
            int newIndex = index > 0 ? index - 1 : ViewModel.SearchResults.Count - 1;
            ViewModel.SelectedSearchResult = ViewModel.SearchResults[newIndex];
        }
        else if (Keyboard.Modifiers == ModifierKeys.None && e.Key == Key.Enter)
        {
            await ViewModel.ExecuteSelectedSearchResultCommand.ExecuteAsync(SearchAction.Default);
        }
        else if (Keyboard.Modifiers == ModifierKeys.Alt && e.SystemKey == Key.Enter)
        {
            await ViewModel.ExecuteSelectedSearchResultCommand.ExecuteAsync(SearchAction.Properties);
        }
        else if (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.Enter)
        {
            await ViewModel.ExecuteSelectedSearchResultCommand.ExecuteAsync(SearchAction.StartVaultItemConnection);
        }
        else if (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.F)
        {
            await ViewModel.ToggleSearchScopeCommand.ExecuteAsync();
        }
    }
    
    
    private async void SearchResultsListBoxEdit_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
        ListBoxEdit listBoxEdit = (ListBoxEdit)sender;

        // Up on the first row or Down on the last hands focus back to the popup edit instead of
        // moving the selection. A further press there wraps around.
        if (e.Key == Key.Up && listBoxEdit.SelectedIndex == 0)
        {
            Self.SearchPopupEdit.Focus();
        }
        else if (e.Key == Key.Down && listBoxEdit.SelectedIndex == ViewModel.SearchResults.Count - 1)
        {
            Self.SearchPopupEdit.Focus();
        }
        else if (Keyboard.Modifiers == ModifierKeys.None && e.Key == Key.Enter)
        {
            await ViewModel.ExecuteSelectedSearchResultCommand.ExecuteAsync(SearchAction.Default);
        }
        else if (Keyboard.Modifiers == ModifierKeys.Alt && e.SystemKey == Key.Enter)
        {
            await ViewModel.ExecuteSelectedSearchResultCommand.ExecuteAsync(SearchAction.Properties);
        }
        else if (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.Enter)
        {
            await ViewModel.ExecuteSelectedSearchResultCommand.ExecuteAsync(SearchAction.StartVaultItemConnection);
        }
        else if (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.F)
        {
            await ViewModel.ToggleSearchScopeCommand.ExecuteAsync();
        }
    }

    /// <summary>
    /// Runs the default action on whatever is currently SelectedSearchResult. The handler does not
    /// itself read which item was clicked.
    /// </summary>
    private async void SearchResultsListBoxEditItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        await ViewModel.ExecuteSelectedSearchResultCommand.ExecuteAsync(SearchAction.Default);
    }

    private async void PropertiesButton_OnClick(object sender, RoutedEventArgs e)
    {
        // Walks up the visual tree to the nearest Grid tagged with a SearchItem, which marks the
        // row whose button was pressed. A button outside such a row does nothing.
        Grid? grid = ((SimpleButton)sender).VisualParents().FirstOrDefault(f => f is Grid { Tag: SearchItem }) as Grid;
        if (grid == null)
        {
            return;
        }
        
        // The row must be selected first, because the command acts on SelectedSearchResult rather
        // than on the clicked row.
        ViewModel.SelectedSearchResult = (SearchItem)grid.Tag;
        await ViewModel.ExecuteSelectedSearchResultCommand.ExecuteAsync(SearchAction.Properties);
    }

    private async void StartConnectionButton_OnClick(object sender, RoutedEventArgs e)
    {
        // Same row lookup as the properties button, followed by a connection start for that row.
        Grid? grid = ((SimpleButton)sender).VisualParents().FirstOrDefault(f => f is Grid { Tag: SearchItem }) as Grid;
        if (grid == null)
        {
            return;
        }

        ViewModel.SelectedSearchResult = (SearchItem)grid.Tag;
        await ViewModel.ExecuteSelectedSearchResultCommand.ExecuteAsync(SearchAction.StartVaultItemConnection);
    }
}
