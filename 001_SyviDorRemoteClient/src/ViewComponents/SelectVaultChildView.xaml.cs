/*
 * Loads every vault's hierarchy, flattens vaults, their visible folders and those folders' items
 * into one list linked by ParentId, and shows that list as a tree whose sort order and node icons
 * come from VaultHelper. OnInitializeAsync fetches the vault list first, then all hierarchies
 * concurrently, and hands them with the hidden folder ids from Args to CreateItems.
 * SelectedItemIds walks the ParentId links back through the same flat Items list to resolve the
 * vault and folder that own the current selection.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Data.TreeList;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using Microsoft.Extensions.DependencyInjection;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Views.Vaults;

namespace SyviDor.Remote.Client.ViewComponents;

/// <summary>
/// SelectVaultChildView
/// </summary>
public partial class SelectVaultChildView : UserControl
{
	/// <summary>
	/// Ordering is left entirely to VaultHelper.CustomSort on the two rows' view models, and
	/// Handled is set so the grid does not fall back to its default column comparison.
	/// </summary>
	private void TreeListView_OnCustomColumnSort(object sender, TreeListCustomColumnSortEventArgs e)
	{
		e.Result = VaultHelper.CustomSort((SelectItemViewModel)((TreeListNodeBase)e.Node1).Content, (SelectItemViewModel)((TreeListNodeBase)e.Node2).Content);
		e.Handled = true;
	}
}

/// <summary>
/// SelectItemNodeImageSelector
/// </summary>
public class SelectItemNodeImageSelector : TreeListNodeImageSelector
{
	/// <inheritdoc />
	public override ImageSource? Select(TreeListRowData rowData)
	{
		// The files service is resolved from the view's service provider on every call, and the
		// base selector's image is used whenever VaultHelper returns none.
		var service = DialogOptions.GetRequiredServiceProvider(rowData.View).GetRequiredService<IFilesApiService>();
		return VaultHelper.GetImage(((RowData)rowData).Row as SelectItemViewModel, service) ?? base.Select(rowData);
	}
}

/// <summary>
/// SelectVaultChildViewModel
/// </summary>
public class SelectVaultChildViewModel : Screen
{
	private readonly IVaultApiService _vaultApiService;
	private readonly Args _args;

	/// <summary>
	/// SelectVaultChildViewModel
	/// </summary>
	public SelectVaultChildViewModel(IVaultApiService vaultApiService, Args args)
	{
		_vaultApiService = vaultApiService;
		_args = args;
		Items = [];
	}

	/// <inheritdoc />
	protected override async Task OnInitializeAsync()
	{
		// Select is lazy, so no hierarchy request starts until Task.WhenAll enumerates them all at
		// once; a single failed request faults the whole initialization.
		var getAllVaultHierarchyTasks = (await _vaultApiService.GetVaultsAsync()).Select(f => _vaultApiService.GetVaultHierarchy(f.Id!));
		var models = await Task.WhenAll(getAllVaultHierarchyTasks);
		Items.ReplaceAllWith(SelectItemViewModel.CreateItems(models, _args.FolderIdsToHide));
	}

	/// <summary>
	/// Items
	/// </summary>
	public SyviDorObservableCollection<SelectItemViewModel> Items { get; }

	/// <summary>
	/// SelectedItem
	/// </summary>
	public SelectItemViewModel? SelectedItem
	{
		get => GetValue<SelectItemViewModel>();
		set => SetValue(value);
	}

	/// <summary>
	/// SelectedItemIds
	/// </summary>
	public (string? VaultId, string? FolderId, string? ItemId)? SelectedItemIds
	{
		get
		{
			if (SelectedItem is null)
				return null;

			string? vaultId = null;
			string? folderId = null;
			string? itemId = null;
			if (SelectedItem.IsVault)
			{
				vaultId = SelectedItem.Id;
			}
			else if (SelectedItem.IsFolder)
			{
				vaultId = (FindParent(SelectedItem, f => f.IsVault) ?? throw new InvalidOperationException("Parent vault not found")).Id;
				folderId = SelectedItem.Id;
			}
			else if (SelectedItem.IsItem)
			{
				var folder = FindParent(SelectedItem, f => f.IsFolder) ?? throw new InvalidOperationException("Parent folder not found");
				vaultId = (FindParent(folder, f => f.IsVault) ?? throw new InvalidOperationException("Parent vault not found")).Id;
				folderId = folder.Id;
				itemId = SelectedItem.Id;
			}

			// Reached only when the selection has none of the three kind flags set.
			if (vaultId is null)
				throw new InvalidOperationException("Vault not found");

			return (vaultId, folderId, itemId);
		}
	}

	/// <summary>
	/// Each step scans the flat Items list for the node whose Id equals ParentId and recurses
	/// upward until the predicate matches; a vault has no ParentId, so the walk ends there with
	/// null.
	/// </summary>
	private SelectItemViewModel? FindParent(SelectItemViewModel item, Func<SelectItemViewModel, bool> predicate)
	{
		var parent = Items.FirstOrDefault(f => f.Id == item.ParentId);
		if (parent is null)
			return null;

		if (predicate(parent))
			return parent;

		return FindParent(parent, predicate);
	}

	/// <summary>
	/// Args
	/// </summary>
	public record Args(string[] FolderIdsToHide);
}

/// <summary>
/// SelectItemViewModel
/// </summary>
public class SelectItemViewModel : ViewModelBase
{
	/// <summary>
	/// CreateItems
	/// </summary>
	public static List<SelectItemViewModel> CreateItems(IEnumerable<VaultHierarchy> vaults, string[] folderIdsToHide)
	{
		// Output order is each vault followed depth first by its folders, with a folder's
		// subfolders added before that folder's own items; the tree is rebuilt from the Id and
		// ParentId links.
		List<SelectItemViewModel> result = [];
		foreach (var vault in vaults)
		{
			result.Add(new SelectItemViewModel(vault));
			CreateSubItems(vault.Folders ?? [], vault.VaultId!);
		}

		return result;

		void CreateSubItems(IEnumerable<VaultHierarchyFolder> folders, string parentId)
		{
			foreach (var folder in folders)
			{
				// A null hide list means nothing is hidden, and a hidden folder drops its whole
				// subtree because recursion never reaches its subfolders or items.
				if (folderIdsToHide?.Contains(folder.Id) is not true)
				{
					result.Add(new(folder, parentId));
					CreateSubItems(folder.SubFolders ?? [], folder.Id!);
					foreach (var item in folder.Items ?? [])
					{
						result.Add(new SelectItemViewModel(item, folder.Id!));
					}
				}
			}
		}
	}

	/// <summary>
	/// Each constructor sets exactly one of IsVault, IsFolder or IsItem, which SelectedItemIds
	/// relies on to choose its branch.
	/// </summary>
	private SelectItemViewModel(VaultHierarchy vault)
	{
		Id = vault.VaultId!;
		ParentId = null;
		Name = vault.VaultName;
		// A missing favorite flag counts as false.
		IsFavorite = vault.IsFavorite == true;
		IsVault = true;
	}

	private SelectItemViewModel(VaultHierarchyFolder folder, string parentId)
	{
		Id = folder.Id!;
		ParentId = parentId;
		Name = folder.Name;
		IsFavorite = folder.IsFavorite == true;
		IsFolder = true;
	}

	private SelectItemViewModel(VaultHierarchyItem item, string parentId)
	{
		Id = item.Id!;
		ParentId = parentId;
		Name = item.Name;
		IsFavorite = item.IsFavorite == true;
		IsItem = true;
		ItemType = item.Type;
		// The icon tuple exists only when both the file id and the file type are present.
		IconFileIdAndType = item.IconFileId is null || item.IconFileType is null ? null : (item.IconFileId, item.IconFileType);
	}

	/// <summary>
	/// Id
	/// </summary>
	public string Id { get; }

	/// <summary>
	/// ParentId
	/// </summary>
	public string? ParentId { get; }

	/// <summary>
	/// Name
	/// </summary>
	public string Name { get; }

	/// <summary>
	/// IsFavorite
	/// </summary>
	public bool IsFavorite { get; }

	/// <summary>
	/// IsVault
	/// </summary>
	public bool IsVault { get; }

	/// <summary>
	/// IsFolder
	/// </summary>
	public bool IsFolder { get; }

	/// <summary>
	/// IsItem
	/// </summary>
	public bool IsItem { get; }

	/// <summary>
	/// ItemType
	/// </summary>
	public VaultItemType? ItemType { get; }

	/// <summary>
	/// IconFileIdAndType
	/// </summary>
	public (string FileId, string FileType)? IconFileIdAndType { get; }
}
