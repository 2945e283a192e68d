/*
 * Backs one vault's tab. It loads the vault's folder and connection tree from the API, restores
 * the folders the user left expanded, and shows which employees are connected to each connection
 * item. Tree selection changes are broadcast through the messenger. Every
 * ActiveConnectionsStateChangedMessage triggers a fresh query of the hub client for each item. The
 * tree is only filled in OnInitializeAsync; before that TreeItems is empty.
 */
using System.Collections.Specialized;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Messengers;
using SyviDor.Remote.Client.Services.UserExperience;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Views.Vaults;

public class VaultViewModel : Screen, ITreeItemBackend
{
    public SyviDorObservableCollection<TreeItemViewModel> TreeItems { get; } = [];
    public SyviDorObservableCollection<TreeItemViewModel> SelectedTreeItems { get; } = [];

    private readonly IVaultApiService _vaultApiService;
    private readonly IMessenger _messenger;
    private readonly IActiveConnectionsHubClient _activeConnectionsHubClient;
    private readonly IUserExperienceService _userExperienceService;
    private readonly IVaultFolderApiService _vaultFolderApiService;
    private readonly IVaultItemApiService _vaultItemApiService;

    public VaultViewModel(IVaultApiService vaultApiService, IVaultFolderApiService vaultFolderApiService, IVaultItemApiService vaultItemApiService,
        IMessenger messenger,
        IActiveConnectionsHubClient activeConnectionsHubClient,
        IUserExperienceService userExperienceService, Vault vault)
    {
        _vaultApiService = vaultApiService;
        _messenger = messenger;
        _activeConnectionsHubClient = activeConnectionsHubClient;
        _userExperienceService = userExperienceService;
        _vaultFolderApiService = vaultFolderApiService;
        _vaultItemApiService = vaultItemApiService;

        Vault = vault;
        DisplayName = vault.Name;

        // Registered with this instance as recipient, so every received state-change message
        // re-queries the connected employees for the whole tree.
        _messenger.Register<ActiveConnectionsStateChangedMessage>(this, OnActiveConnectionsStateChanged);
        
        SelectedTreeItems.CollectionChanged += SelectedTreeItemsOnCollectionChanged;
        
        // TreeItems is still empty here, so this pass finds no items; OnInitializeAsync calls it
        // again once the tree exists.
        UpdateActiveConnections();
    }

    public Vault Vault { get; }

    protected override async Task OnInitializeAsync()
    {
        var vaultHierarchy = await _vaultApiService.GetVaultHierarchy(Vault.Id);

        // Add root as visible, this way we can determine if the user can save an item.
        if (vaultHierarchy.Folders != null)
        {
            TreeItems.ReplaceAllWith([new VaultTreeItemViewModel(vaultHierarchy, _userExperienceService) { Backend = this }]);

            // Expanded state comes from user options keyed by folder id; ids of folders no longer
            // in the tree simply never match.
            if (_userExperienceService.Options.ExpandedFolderIds != null)
            {
                foreach (var folder in TreeItems.First().DescendantChildren())
                {
                    if (_userExperienceService.Options.ExpandedFolderIds.Contains(folder.Id))
                    {
                        folder.AdvancedSetExpanded(true);
                    }
                }
            }
            
            // Selecting the root after expansion raises CollectionChanged, which announces the
            // root as the current navigation item.
            SelectedTreeItems.ClearAndAddIfNotNull(TreeItems.First());
            UpdateActiveConnections();
        }
    }
    
    private void OnActiveConnectionsStateChanged(ActiveConnectionsStateChangedMessage messenger)
    {
        UpdateActiveConnections();
    }

    private void SelectedTreeItemsOnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // Only the first selected item is reported; when the selection is emptied the message
        // carries null.
        var selectedItem = SelectedTreeItems.FirstOrDefault();
        _messenger.Send(new SelectedNavigationItemChangedMessage(selectedItem));
    } 

    private async void UpdateActiveConnections()
    {
        // Walks the whole tree through Children and keeps only ItemTreeItemViewModel nodes; folder
        // and root nodes are skipped.
        var itemTreeItems = TreeItems.Flatten(f => f.Children).OfType<ItemTreeItemViewModel>();

        foreach (var treeItem in itemTreeItems)
        {
            // One hub call per item, each awaited in turn, so a tree with 50 items makes 50
            // sequential round trips.
            var employees = await _activeConnectionsHubClient.GetConnectedEmployees(treeItem.Id);

            treeItem.ConnectedEmployees.ReplaceAllWith(employees);
        }
    }

    /// <summary>
    /// Moves a folder or item below newParent (a vault root or a folder) on the server, then lets the
    /// tree reload. The server keeps no order among siblings, so position is not sent.
    /// </summary>
    public async Task MoveTreeItem(TreeItemViewModel item, TreeItemViewModel newParent, int position)
    {
        var vaultId = Vault.Id;
        var folderId = newParent is FolderTreeItemViewModel ? newParent.Id : null;
        if (item is FolderTreeItemViewModel)
            await _vaultFolderApiService.UpdateVaultFolder(item.Id, new UpdateVaultFolder { NewVault = new UpdateVaultFolderVaultUpdateValue { HasValue = true, Value = new UpdateVaultFolderVault { VaultId = vaultId, ParentFolderId = folderId } } });
        else if (item is ItemTreeItemViewModel && folderId is not null)
            await _vaultItemApiService.UpdateVaultItem(item.Id, new UpdateVaultItem { NewVault = new UpdateVaultItemVaultUpdateValue { HasValue = true, Value = new UpdateVaultItemVault { VaultId = vaultId, VaultFolderId = folderId } } });
        else
            return;
        _messenger.Send(new VaultChangedMessage());
    }
}
