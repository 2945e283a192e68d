/*
 * Shows one credential source's folder and credential tree; the tree's selection is handed to the
 * view model, whose commands act on SelectedTreeItem.
 */
using System.Windows;

namespace SyviDor.Remote.Client.Views.CredentialSources;

public partial class CredentialsView
{
    private void TreeView_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        ((CredentialsViewModel)DataContext).SelectedTreeItem = e.NewValue as TreeItemViewModel;
    }
}
