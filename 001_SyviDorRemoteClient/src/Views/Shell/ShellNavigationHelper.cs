/*
 * Moves the shell to a vault tree node. It activates the vault with the matching id, selects the
 * first node with the requested id anywhere in that vault's tree, and expands that node and every
 * ancestor so it is visible. Focus is set later through the dispatcher. A missing vaults view
 * model, vault or node ends the navigation quietly.
 */
using SyviDor.Remote.Client.Views.Vaults;
using SyviDor.Remote.Shared.Extensions;
using System.Windows.Threading;
using SyviDor.Remote.Client.Common;

namespace SyviDor.Remote.Client.Views.Shell;

public static class ShellNavigationHelper
{
    public static async Task NavigateToVaultTreeItem(ShellViewModel shell, string vaultId, string itemId)
    {
        var vaultsViewModel = shell.VaultsViewModel;
        if (vaultsViewModel is null)
        {
            return;
        }

        var vaultViewModel = await NavigateToVault(vaultsViewModel, vaultId);
        if (vaultViewModel is null)
        {
            return;
        }

        await NavigateToVaultTreeItem(vaultViewModel, itemId);

        // Render priority plus a 200 ms delay gives the tree time to build the newly expanded
        // nodes before focusing; awaiting the operation does not wait for the delayed focus.
        await vaultsViewModel.View.Dispatcher.BeginInvoke(DispatcherPriority.Render, new Func<Task>(async () =>
        {
            await Task.Delay(200);
            vaultsViewModel.View.VaultTreeViewControl.FocusFirstSelectedItem();
        }));
    }

    private static async Task<VaultViewModel?> NavigateToVault(VaultsViewModel vaultsViewModel, string vaultId)
    {
        if (vaultsViewModel is null)
        {
            return null;
        }

        var foundVault = vaultsViewModel.Vaults.Items
            .FirstOrDefault(f => f.Vault.Id == vaultId);

        if (foundVault is null)
        {
            return null;
        }

        await vaultsViewModel.Vaults.ActivateItem(foundVault);

        return foundVault;
    }

    private static async Task NavigateToVaultTreeItem(VaultViewModel vaultViewModel, string itemId)
    {
        await Task.CompletedTask;

        if (vaultViewModel is null)
        {
            return;
        }

        var foundItem = vaultViewModel.TreeItems
            .Flatten(f => f.Children)
            .FirstOrDefault(f => f.Id == itemId);

        if (foundItem is null)
        {
            return;
        }

        vaultViewModel.SelectedTreeItems.ClearAndAddIfNotNull(foundItem);

        var parentFolder = foundItem;
        while (parentFolder is not null)
        {
            parentFolder.AdvancedSetExpanded(true);
            parentFolder = parentFolder.Parent;
        }
    }
}
