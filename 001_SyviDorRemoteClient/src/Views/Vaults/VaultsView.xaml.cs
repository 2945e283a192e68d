/*
 * Connects the vault tree and the docked panels to the VaultsViewModel held in DataContext. When
 * the data context changes, its handlers move from the old view model to the new one, so toggling
 * the favorites filter re-runs the tree filter and a change of active panel is mirrored in the
 * dock layout. Tree events supply custom sort and filter rules, restore a vault node's expanded
 * state when its items change, and turn drag-and-drop into backend moves once CanMoveFolderOrItem
 * allows them. Ctrl+Tab and Ctrl+Shift+Tab cycle vaults, and dock activation and closing are
 * passed on to the panel view models.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Base;
using DevExpress.Xpf.Grid;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Shared.Extensions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace SyviDor.Remote.Client.Views.Vaults
{
    /// <summary>
    /// Interaction logic for VaultsView.xaml
    /// </summary>
    public partial class VaultsView 
    {
        /// <summary>
        /// Injected file service, used here only to resolve images for tree items.
        /// </summary>
        private readonly IFilesApiService _filesApiService;

        #region Constructors
        public VaultsView(IFilesApiService filesApiService)
        {
            _filesApiService = filesApiService;
        }
        #endregion

        #region Methods

        /// <summary>
        /// The cast runs on every access, so any handler that uses it assumes a VaultsViewModel has
        /// been set; any other non-null DataContext throws InvalidCastException.
        /// </summary>
        public VaultsViewModel ViewModel => (VaultsViewModel)DataContext;

        public ImageSource? GetImage(TreeItemViewModel item) => VaultHelper.GetImage(item, _filesApiService);

        /// <summary>
        /// Detaching from the old view model first means a replaced view model can no longer
        /// refresh the tree or activate dock items in this view.
        /// </summary>
        private void VaultsView_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue is VaultsViewModel oldVm)
            {
                oldVm.Panels.PropertyChanged -= PanelsOnPropertyChanged;
                oldVm.PropertyChanged -= ViewModelOnPropertyChanged;
            }

            if (e.NewValue is VaultsViewModel vm)
            {
                vm.Panels.PropertyChanged += PanelsOnPropertyChanged;
                vm.PropertyChanged += ViewModelOnPropertyChanged;
            }
        }

        /// <summary>
        /// Only FilterShowOnlyFavorites is acted on; RefreshData makes the tree run
        /// CustomNodeFilter again for every node, and all other property changes are ignored.
        /// </summary>
        private void ViewModelOnPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(VaultsViewModel.FilterShowOnlyFavorites))
            {
                VaultTreeViewControl.RefreshData();
            }
        }

        /// <summary>
        /// The button's DataContext is one VaultViewModel from Vaults.Items, set through the
        /// sub-item template; activating it changes Vaults.ActiveItem, and the tree's ItemsSource
        /// binding then switches to that vault's TreeItems.
        /// </summary>
        private async void VaultBarButtonItem_OnItemClick(object sender, ItemClickEventArgs e)
        {
            var vaultVm = (VaultViewModel)((BarButtonItem)e.Item).DataContext;

            await ViewModel.Vaults.ActivateItem(vaultVm);
        }

        /// <summary>
        /// Moves the collection-changed handler to whichever collection the tree now shows, so only
        /// the active vault's items are watched.
        /// </summary>
        private void VaultTreeViewControl_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            if (e.OldItemsSource is System.Collections.Specialized.INotifyCollectionChanged oldObs)
            {
                oldObs.CollectionChanged -= VaultTreeViewControl_OnCollectionChanged;
            }

            if (e.NewItemsSource is System.Collections.Specialized.INotifyCollectionChanged newObs)
            {
                newObs.CollectionChanged += VaultTreeViewControl_OnCollectionChanged;
            }
        }

        private async void ChangeVault_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers must match exactly, so Ctrl+Alt+Tab matches neither branch; setting
            // Handled in the preview phase stops Tab from reaching the tree or moving focus.
            if (e.Key == Key.Tab && Keyboard.Modifiers == (ModifierKeys.Control | ModifierKeys.Shift))
            {
                e.Handled = true;

                await ViewModel.SwitchToPreviousVaultCommand.ExecuteAsync();
            }
            else if (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.Tab)
            {
                e.Handled = true;

                await ViewModel.SwitchToNextVaultCommand.ExecuteAsync();
            }
        }

        private void VaultTreeViewControl_OnCollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // The sender is assumed to be the tree's SyviDorObservableCollection; the first vault
            // node in it holds the expanded state that the view model wants.
            var vaultVm = ((SyviDorObservableCollection<TreeItemViewModel>)sender)
                .OfType<VaultTreeItemViewModel>()
                .FirstOrDefault();

            if (vaultVm != null)
            {
                var node = VaultTreeViewControl.GetNodeByContent(vaultVm);

                // GetNodeByContent can return null while the tree has not built a node for the
                // vault yet, and then nothing is synced.
                if (node != null)
                {
                    if (node.IsExpanded != vaultVm.Expanded)
                    {
                        node.IsExpanded = vaultVm.Expanded;
                    }
                }
            }
        }

        private void VaultTreeViewControl_OnStartRecordDrag(object sender, StartRecordDragEventArgs e)
        {
            // The list pattern matches exactly one record, so a multi-record drag or a drag of a
            // vault node is refused.
            e.AllowDrag = e.Records is [FolderTreeItemViewModel or ItemTreeItemViewModel];

            e.Handled = true;
        }

        private void VaultTreeViewControl_OnDragRecordOver(object sender, DragRecordOverEventArgs e)
        {
            // Shows the no-drop cursor wherever the drop handler would refuse the move.
            e.Effects = CanMoveFolderOrItem(e.SourceRecord as TreeItemViewModel, e.TargetRecord as TreeItemViewModel, e.IsFromOutside) ? DragDropEffects.Move : DragDropEffects.None;
            e.Handled = true;
        }

        private async void VaultTreeViewControl_OnDropRecord(object sender, DropRecordEventArgs e)
        {
            var sourceRecord = (TreeItemViewModel)e.SourceRecord;
            var targetRecord = (TreeItemViewModel)e.TargetRecord;

            try
            {
                // Moves outside CanMoveFolderOrItem's rules are cancelled before any backend call
                // is made.
                if (CanMoveFolderOrItem(sourceRecord, targetRecord, e.IsFromOutside))
                {
                    TreeItemViewModel? parentVm = null;
                    switch (targetRecord)
                    {
                        case VaultTreeItemViewModel vaultTreeItemVm:
                            parentVm = vaultTreeItemVm;
                            if (sourceRecord is FolderTreeItemViewModel sourceFolderVm2) // Folders only.
                            {
                                // On a vault root only AtZeroIndex and Append give distinct
                                // positions; Before, After and any other value give 0.
                                var position = e.InsertPosition switch
                                {
                                    RecordInsertPosition.AtZeroIndex => 0,
                                    RecordInsertPosition.Append => vaultTreeItemVm.Children.Count,
                                    _ => 0,
                                };
                                await vaultTreeItemVm.Backend.MoveTreeItem(sourceFolderVm2, parentVm, position);
                            }
                            break;
                        case FolderTreeItemViewModel targetFolderVm:
                            // parentVm is the target folder's own parent, so dropping a folder on
                            // a folder puts it beside the target, not inside it.
                            parentVm = targetFolderVm.Parent!;
                            switch (sourceRecord)
                            {
                                case FolderTreeItemViewModel sourceFolderVm:
                                    {
                                        // Positions are indexes in parentVm.Children; for example,
                                        // with the target at index 2, After gives 3 and Before
                                        // gives 2.
                                        var position = e.InsertPosition switch
                                        {
                                            RecordInsertPosition.AtZeroIndex => 0,
                                            RecordInsertPosition.Append => parentVm.Children.Count,
                                            RecordInsertPosition.Before => parentVm.Children.IndexOf(targetFolderVm),
                                            RecordInsertPosition.After => parentVm.Children.IndexOf(targetFolderVm) + 1,
                                            _ => 0,
                                        };
                                        await sourceFolderVm.Backend.MoveTreeItem(sourceFolderVm, parentVm, position);
                                    }
                                    break;
                                case ItemTreeItemViewModel sourceItemVm:
                                    {
                                        var position = e.InsertPosition switch
                                        {
                                            RecordInsertPosition.AtZeroIndex => 0,
                                            RecordInsertPosition.Append => parentVm.Children.Count,
                                            RecordInsertPosition.Before => parentVm.Children.IndexOf(targetFolderVm),
                                            RecordInsertPosition.After => parentVm.Children.IndexOf(targetFolderVm) + 1,
                                            _ => 0,
                                        };
                                        // The item is moved under parentVm, the target folder's
                                        // parent, at a position computed from the parent's
                                        // children.
                                        await sourceItemVm.Backend.MoveTreeItem(sourceItemVm, parentVm, position);
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        default:
                            break;
                    }

                    // Move is reported whenever the check passed, even if no switch case matched
                    // the pair of records.
                    e.Action = DragRecordDropAction.Move;
                }
                else
                {
                    e.Action = DragRecordDropAction.Cancel;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from a backend move are only written to the console; e.Action keeps
                // whatever value it had before the failure.
                Console.WriteLine(ex.Message);
            }

            e.Handled = true;
        }

        private async void DockLayoutManager_OnDockItemActivated(object sender, DockItemActivatedEventArgs ea)
        {
            // Only panels still in Panels.Items are forwarded; the null-conditional keeps a null
            // item from throwing here.
            if (((FrameworkElement)ea.Item)?.DataContext is PanelViewModel panel && ViewModel.Panels.Items.Contains(panel))
            {
                await ViewModel.Panels.ActivateItem(panel);
            }
        }

        private async void DockLayoutManager_OnDockItemClosing(object sender, ItemCancelEventArgs e)
        {
            if (((FrameworkElement)e.Item).DataContext is PanelViewModel panel && ViewModel.Panels.Items.Contains(panel))
            {
                // The dock's own close is always cancelled for known panels, and closing is left
                // to the panel's TryCloseMe, whose result is not used here.
                e.Cancel = true;

                await panel.TryCloseMe();
            }
        }

        private void PanelsOnPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Works in the opposite direction to DockItemActivated: when the view model changes
            // its active panel, the dock item bound to that panel is activated; if no dock item
            // matches, nothing happens.
            if (e.PropertyName == nameof(ViewModel.Panels.ActiveItem) && ViewModel.Panels.ActiveItem is not null)
            {
                var item = DockLayoutManager.GetItems()
                    .FirstOrDefault(f => f.DataContext == ViewModel.Panels.ActiveItem);

                if (item != null)
                {
                    DockLayoutManager.Activate(item);
                }
            }
        }

        private async void VaultTreeViewControl_OnNodeDoubleClick(object sender, DevExpress.Xpf.Grid.TreeList.NodeDoubleClickEventArgs e)
        {
            var record = VaultTreeViewControl.GetNodeByRowHandle(e.HitInfo.RowHandle);

            // Only leaf items start a connection; the command takes no argument, so it works from
            // the view model's state, not from the clicked node.
            if (record.Content is ItemTreeItemViewModel)
            {
                await ViewModel.StartConnectionCommand.ExecuteAsync();
            }
        }

        private void VaultTreeViewControl_OnCustomNodeSort(object sender, DevExpress.Xpf.Grid.TreeList.TreeViewCustomNodeSortEventArgs e)
        {
            e.Result = VaultHelper.CustomSort((TreeItemViewModel)e.Node1.Content, (TreeItemViewModel)e.Node2.Content);
            // Setting Handled makes VaultHelper.CustomSort replace the tree's default ordering for
            // every pair of nodes.
            e.Handled = true;
        }

        private void FilterShowOnlyFavorites_OnItemClick(object sender, ItemClickEventArgs e)
        {
            // Toggles the filter; ViewModelOnPropertyChanged then refreshes the tree.
            ViewModel.FilterShowOnlyFavorites = !ViewModel.FilterShowOnlyFavorites;
        }

        private void ButtonRemoveFilterShowOnlyFavorites_OnClick(object sender, RoutedEventArgs e)
        {
            // Clears the filter, which also hides this button through its visibility binding.
            ViewModel.FilterShowOnlyFavorites = false;
        }

        private void VaultTreeViewControl_OnCustomNodeFilter(object sender, DevExpress.Xpf.Grid.TreeList.TreeViewNodeFilterEventArgs e)
        {
            // When the filter is off, Handled stays false and the tree's default filtering
            // applies.
            if (ViewModel.FilterShowOnlyFavorites)
            {
                // Vault nodes and non-favorite folders and items are hidden; only favorites stay
                // visible.
                e.Visible = e.Node.Content switch
                {
                    FolderTreeItemViewModel vm2 when vm2.IsFavorite => true,
                    ItemTreeItemViewModel vm3 when vm3.IsFavorite => true,
                    _ => false
                };
                e.Handled = true;
            }
        }

        /// <summary>
        /// Allowed moves are folder onto vault, folder onto another folder that is not inside it,
        /// and item onto folder. Any read-only side blocks a move; if both records are null, the
        /// type checks fail and the result is false.
        /// </summary>
        internal static bool CanMoveFolderOrItem(TreeItemViewModel? sourceRecord, TreeItemViewModel? targetRecord, bool isFromOutside)
        {
            if (isFromOutside)
            {
                return false;
            }

            // A null record skips this check, because null == false is false.
            if (sourceRecord?.CanWrite == false || targetRecord?.CanWrite == false)
            {
                return false;
            }

            if (sourceRecord is FolderTreeItemViewModel && targetRecord is VaultTreeItemViewModel)
            {
                return true;
            }

            if (sourceRecord is FolderTreeItemViewModel sourceFolderVm && targetRecord is FolderTreeItemViewModel targetFolderVm)
            {
                if (sourceFolderVm == targetFolderVm)
                {
                    return false;
                }

                // Rejects a drop onto the folder's own descendant: with A containing B and B
                // containing C, dragging A onto C returns false, while dragging C onto A is
                // allowed.
                return !sourceFolderVm.Children
                    .Flatten<TreeItemViewModel>(f => f.Children)
                    .Contains<TreeItemViewModel>(targetFolderVm);
            }

            return sourceRecord is ItemTreeItemViewModel && targetRecord is FolderTreeItemViewModel;
        }

        #endregion
    }
}
