using Marten;
using Marten.Linq.SoftDeletes;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.CredentialSources;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Api.VaultFolders.Endpoints;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Endpoints;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.Imports.Entities;
using SyviDor.Remote.Server.Common;
using SyviDor.Remote.Server.Database;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Shared.Helpers;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Imports
{
	public class VaultImportHelper
	{
		private readonly IPersistedCryptoService _persistedCryptoService;
		private readonly IFileService _fileService;
		private readonly ILoggerFactory _loggerFactory;
		private readonly IEnumerable<ICredentialLoader> _credentialLoaders;
		private readonly ICurrentUserService _currentUserService;

		private Vault? _vault;
		private Import? _import;
		private IDocumentSession? _documentSession;
		private List<VaultFolder> _importedFolders;
		private List<VaultItem> _importedItems;
		private IReadOnlyList<VaultFolder>? _existingFolders;
		private IReadOnlyList<VaultItem>? _existingItems;


		public VaultImportHelper(IPersistedCryptoService persistedCryptoService, IFileService fileService, ILoggerFactory loggerFactory, IEnumerable<ICredentialLoader> credentialLoaders, ICurrentUserService currentUserService)
		{
			_persistedCryptoService = persistedCryptoService;
			_fileService = fileService;
			_loggerFactory = loggerFactory;
			_credentialLoaders = credentialLoaders;
			_currentUserService = currentUserService;

			_importedFolders = new List<VaultFolder>();
			_importedItems = new List<VaultItem>();
		}

		public async Task<int> ImportInSession(IDocumentSession documentSession,
											   Vault vault,
											   List<ImportFolder> folders)
		{
			// With no import, nothing is matched or deleted and every folder and item is created
			// new. Saving is left to the caller.
			var count = await ImportInternal(documentSession, null, vault, folders);

			return count;
		}

		public static async Task<int> ImportStandalone(IServiceProvider serviceProvider,
													   Import import,
													   string? vaultId,
													   List<ImportFolder> folders)
		{
			// A separate scope gives the import its own session and current-user service. Unlike
			// ImportInSession, this path saves the changes itself.
			using var scope = serviceProvider.CreateScope();
			var helper = ActivatorUtilities.CreateInstance<VaultImportHelper>(scope.ServiceProvider);
			var documentSession = scope.ServiceProvider.GetRequiredService<IDocumentSession>();
			var currentUserService = scope.ServiceProvider.GetRequiredService<ICurrentUserService>();
			var vault = string.IsNullOrWhiteSpace(vaultId) ? null : await documentSession.LoadAsync<Vault>(vaultId);
			var pleasantImport = import as ImportPleasantPasswordServer;

			// When an employee is set, both the import and the save run as that employee. The user
			// scope only ends after SaveChangesAsync.
			if (pleasantImport is not null && !string.IsNullOrWhiteSpace(pleasantImport.EmployeeId))
			{
				var employee = await documentSession.LoadAsync<Employee>(pleasantImport.EmployeeId)
					?? throw new InvalidOperationException($"Employee with ID '{pleasantImport.EmployeeId}' not found for PleasantPasswordServer import '{import.Id}'.");

				using (currentUserService.UseCurrentUser(employee))
				{
					var importedItemsCount = await helper.ImportInternal(documentSession, import, vault, folders);

					await documentSession.SaveChangesAsync();

					return importedItemsCount;
				}
			}

			var count = await helper.ImportInternal(documentSession, import, vault, folders);

			await documentSession.SaveChangesAsync();

			return count;
		}

		private async Task<int> ImportInternal(IDocumentSession documentSession, Import? import, Vault? vault, List<ImportFolder> folders)
		{
			_vault = vault;
			_import = import;
			_documentSession = documentSession;

			// The lists are reset on every call so that a reused instance does not carry entries
			// over from an earlier run.
			_importedFolders = new List<VaultFolder>();
			_importedItems = new List<VaultItem>();

			if (_import is not null)
			{
				// Soft-deleted entries are loaded too, so that a returning entry is restored
				// rather than created a second time.
				_existingFolders = await _documentSession.Query<VaultFolder>()
					.Where(f => f.ImportId == _import.Id && f.MaybeDeleted())
					.ToListAsync();

				_existingItems = await _documentSession.Query<VaultItem>()
					.Where(f => f.ImportId == _import.Id && f.MaybeDeleted())
					.ToListAsync();
			}

			// Without a vault nothing is imported. If an import is set, every earlier imported
			// entry that is not already deleted is then removed below.
			if (_vault is not null)
			{
				await ImportFolders(folders, null);
			}

			if (_import is not null && _existingFolders is not null && _existingItems is not null)
			{
				// Anything loaded for this import but not touched in this run is deleted. Entries
				// that are already soft-deleted are skipped. The Contains check relies on the
				// loaded instances comparing equal to those returned by the update call.
				var existingFoldersToDelete = _existingFolders.Where(f => !_importedFolders.Contains(f) && !f.Deleted).ToList();
				var existingItemsToDelete = _existingItems.Where(f => !_importedItems.Contains(f) && !f.Deleted).ToList();

				foreach (var existingFolder in existingFoldersToDelete)
				{
					await DeleteVaultFolderEndpoint.InternalDelete(existingFolder, _documentSession, null);
				}

				foreach (var existingItem in existingItemsToDelete)
				{
					DeleteVaultItemEndpoint.InternalDelete(existingItem, _documentSession, null);
				}
			}

			// Only items are counted; folders are not included in the total.
			return _importedItems.Count;
		}

		private async Task ImportFolders(List<ImportFolder> folders, VaultFolder? parentFolder)
		{
			foreach (var folder in folders)
			{
				var createdFolder = await CreateOrUpdateFolder(folder, parentFolder);

				await ImportItems(folder, createdFolder);
				// The folder is created before its items and subfolders, so they can take its Id
				// as their parent. The walk is depth first.
				await ImportFolders(folder.Folders, createdFolder);
			}
		}

		private async Task ImportItems(ImportFolder folder, VaultFolder? parentFolder)
		{
			foreach (var item in folder.VaultItems)
			{
				// parentFolder is never null here because ImportFolders always passes the folder
				// it just created.
				await CreateOrUpdateItem(item, parentFolder!);
			}
		}

		private async Task<VaultFolder> CreateOrUpdateFolder(ImportFolder folder, VaultFolder? parentFolder)
		{
			// The explicit ExternalId null check below is needed because a null ExternalId would
			// otherwise match an existing folder whose ImportExternalId is also null.
			var existingFolder = _existingFolders?.FirstOrDefault(f => f.ImportExternalId == folder.ExternalId);

			if (folder.ExternalId is null || existingFolder is null)
			{
				var createFolderCommand = new CreateVaultFolder(folder.Name, folder.Description, _vault!.Id, parentFolder?.Id);

				existingFolder = CreateVaultFolderEndpoint.InternalPost(createFolderCommand, _vault!, parentFolder, _documentSession!, null)
					.Value;
			}

			// The undelete is queued for the database, and the flags are also cleared in memory so
			// the following update works on a live entry.
			if (existingFolder!.Deleted)
			{
				_documentSession!.UndoDeleteWhere<VaultFolder>(f => f.Id == existingFolder!.Id);

				existingFolder!.Deleted = false;
				existingFolder!.DeletedAt = null;
			}

			// A field is overwritten only when the entry was never imported, or its current value
			// still equals what the last import wrote. This keeps local renames and moves.
			// Credentials are the exception: they are always overwritten whenever the source
			// supplies them. An empty UpdateValue leaves the field untouched.
			var updateFolder = RequestHelper.Empty<UpdateVaultFolder>() with
			{
				NewName = existingFolder.ImportData is null || !StringsAreNotEqual(existingFolder.Name, existingFolder.ImportData.Name) ? new UpdateValue<string>
				{
					HasValue = true,
					Value = folder.Name
				} : new(),
				NewVault = existingFolder.ImportData is null || existingFolder.ParentFolderId == existingFolder.ImportData.ParentFolderId ? new UpdateValue<UpdateVaultFolderVault>
				{
					HasValue = true,
					Value = new(_vault!.Id, parentFolder?.Id)
				} : new(),
				NewRdpCredential = folder.RdpCredential is not null ? new UpdateValue<UpdateRdpCredential>
				{
					HasValue = true,
					Value = folder.RdpCredential
				} : new(),
				NewSshCredential = folder.SshCredential is not null ? new UpdateValue<UpdateSshCredential>
				{
					HasValue = true,
					Value = folder.SshCredential
				} : new(),
				NewWebsiteCredential = folder.WebsiteCredential is not null ? new UpdateValue<UpdateWebsiteCredential>
				{
					HasValue = true,
					Value = folder.WebsiteCredential
				} : new()
			};

			// A password that refers to a credential source is checked against the loaders before
			// the update is applied.
			if (updateFolder.NewRdpCredential.Value?.NewPassword.GetNotNull(out var newRdpCredentialPassword) == true)
			{
				var source = await newRdpCredentialPassword.ValidateCredentialSource(_documentSession!, _credentialLoaders, null);
			}

			if (updateFolder.NewSshCredential.Value?.NewPassword.GetNotNull(out var newSshCredentialPassword) == true)
			{
				var source = await newSshCredentialPassword.ValidateCredentialSource(_documentSession!, _credentialLoaders, null);
			}

			if (updateFolder.NewWebsiteCredential.Value?.NewPassword.GetNotNull(out var newWebsiteCredentialPassword) == true)
			{
				var source = await newWebsiteCredentialPassword.ValidateCredentialSource(_documentSession!, _credentialLoaders, null);
			}

			existingFolder = await UpdateVaultFolderEndpoint.InternalPost(updateFolder,
																		  existingFolder!,
																		  _documentSession!,
																		  _currentUserService!,
																		  _persistedCryptoService!,
																		  null,
																		  _fileService!,
																		  _loggerFactory!,
																		  null);
			// These values are stamped after the update, so the next run compares local edits
			// against exactly what this run wrote, including the parent.
			existingFolder.ImportId = _import?.Id;
			existingFolder.ImportExternalId = folder.ExternalId;
			existingFolder.ImportData = folder.ToLastImportFolderData(parentFolder);

			_importedFolders.Add(existingFolder);

			return existingFolder;
		}

		private async Task<VaultItem> CreateOrUpdateItem(ImportItem item, VaultFolder parentFolder)
		{
			// Items follow the same matching rule as folders: a null ExternalId always creates a
			// new item.
			var existingItem = _existingItems?.FirstOrDefault(f => f.ImportExternalId == item.ExternalId);

			if (item.ExternalId is null || existingItem is null)
			{
				var createItemCommand = new CreateVaultItem(item.Type, item.Name, item.Description, _vault!.Id, parentFolder.Id);
				var createItemResponse = CreateVaultItemEndpoint.InternalPost(createItemCommand, _documentSession!, _persistedCryptoService!, null);
				existingItem = createItemResponse.Value;
			}

			if (existingItem!.Deleted)
			{
				_documentSession!.UndoDeleteWhere<VaultItem>(f => f.Id == existingItem!.Id);

				existingItem!.Deleted = false;
				existingItem!.DeletedAt = null;
			}

			// Name, description and vault follow the folder rule. URL, host, port and the
			// remote-support IDs are kept only when the item is of the matching type and its value
			// differs from the last import. For any other item type the field is always sent with
			// the imported value.
			var updateItem = RequestHelper.Empty<UpdateVaultItem>() with
			{
				NewName = existingItem.ImportData is null || !StringsAreNotEqual(existingItem.Name, existingItem.ImportData.Name) ? new UpdateValue<string>
				{
					HasValue = true,
					Value = item.Name
				} : new(),
				NewDescription = existingItem.ImportData is null || !StringsAreNotEqual(existingItem.Description, existingItem.ImportData.Description) ? new UpdateValue<string>
				{
					HasValue = true,
					Value = item.Description
				} : new(),
				NewUrl = !(existingItem is VaultItemWebsite websiteItem && existingItem.ImportData is not null && StringsAreNotEqual(websiteItem.Url, existingItem.ImportData.Url)) ? new UpdateValue<string>
				{
					HasValue = true,
					Value = item.Url
				} : new(),
				NewHost = !((existingItem is VaultItemRdp rdpHostItem && existingItem.ImportData is not null && StringsAreNotEqual(rdpHostItem.Host, existingItem.ImportData.Host)) || (existingItem is VaultItemSsh sshHostItem && existingItem.ImportData is not null && StringsAreNotEqual(sshHostItem.Host, existingItem.ImportData.Host))) ? new UpdateValue<string>
				{
					HasValue = true,
					Value = item.Host
				} : new(),
				NewPort = !((existingItem is VaultItemRdp rdpPortItem && existingItem.ImportData is not null && rdpPortItem.Port != existingItem.ImportData.Port) || (existingItem is VaultItemSsh sshPortItem && existingItem.ImportData is not null && sshPortItem.Port != existingItem.ImportData.Port)) ? new UpdateValue<int?>
				{
					HasValue = true,
					Value = item.Port
				} : new(),
				NewSupremoID = !(existingItem is VaultItemSupremo supremoItem && existingItem.ImportData is not null && StringsAreNotEqual(supremoItem.SupremoID, existingItem.ImportData.SupremoId)) ? new UpdateValue<string>
				{
					HasValue = true,
					Value = item.SupremoId
				} : new(),
				NewTeamViewerID = !(existingItem is VaultItemTeamViewer teamViewerItem && existingItem.ImportData is not null && StringsAreNotEqual(teamViewerItem.TeamViewerID, existingItem.ImportData.TeamViewerId)) ? new UpdateValue<string>
				{
					HasValue = true,
					Value = item.TeamViewerId
				} : new(),
				NewVault = existingItem.ImportData is null || existingItem.VaultFolderId == existingItem.ImportData.ParentFolderId ? new UpdateValue<UpdateVaultItemVault>
				{
					HasValue = true,
					Value = new(_vault!.Id, parentFolder.Id)
				} : new(),
				NewCredential = item.RdpCredential is not null ? new UpdateValue<UpdateRdpCredential>
				{
					HasValue = true,
					Value = item.RdpCredential
				} : new(),
				NewSshCredential = item.SshCredential is not null ? new UpdateValue<UpdateSshCredential>
				{
					HasValue = true,
					Value = item.SshCredential
				} : new(),
				NewWebsiteCredential = item.WebsiteCredential is not null ? new UpdateValue<UpdateWebsiteCredential>
				{
					HasValue = true,
					Value = item.WebsiteCredential
				} : new(),
				NewSupremoCredential = item.SupremoCredential is not null ? new UpdateValue<UpdateSupremoCredential>
				{
					HasValue = true,
					Value = item.SupremoCredential
				} : new(),
				NewTeamViewerCredential = item.TeamViewerCredential is not null ? new UpdateValue<UpdateTeamViewerCredential>
				{
					HasValue = true,
					Value = item.TeamViewerCredential
				} : new()
			};

			if (updateItem.NewCredential.Value?.NewPassword.GetNotNull(out var newCredentialPassword) == true)
			{
				var source = await newCredentialPassword.ValidateCredentialSource(_documentSession!, _credentialLoaders, null);
			}

			if (updateItem.NewSshCredential.Value?.NewPassword.GetNotNull(out var newSshCredentialPassword) == true)
			{
				var source = await newSshCredentialPassword.ValidateCredentialSource(_documentSession!, _credentialLoaders, null);
			}

			if (updateItem.NewWebsiteCredential.Value?.NewPassword.GetNotNull(out var newWebsiteCredentialPassword) == true)
			{
				var source = await newWebsiteCredentialPassword.ValidateCredentialSource(_documentSession!, _credentialLoaders, null);
			}

			if (updateItem.NewSupremoCredential.Value?.NewPassword.GetNotNull(out var newSupremoCredentialPassword) == true)
			{
				var source = await newSupremoCredentialPassword.ValidateCredentialSource(_documentSession!, _credentialLoaders, null);
			}

			if (updateItem.NewTeamViewerCredential.Value?.NewPassword.GetNotNull(out var newTeamViewerCredentialPassword) == true)
			{
				var source = await newTeamViewerCredentialPassword.ValidateCredentialSource(_documentSession!, _credentialLoaders, null);
			}

			// A null result from the update aborts the whole import with an exception.
			existingItem = await UpdateVaultItemEndpoint.InternalPost(updateItem,
																	  existingItem!,
																	  _documentSession!,
																	  _persistedCryptoService!,
																	  _fileService!,
																	  _loggerFactory!,
																	  _currentUserService!,
																	  null,
																	  null) ?? throw new InvalidOperationException("The vault item could not be updated.");

			existingItem.ImportId = _import?.Id;
			existingItem.ImportExternalId = item.ExternalId;
			existingItem.ImportData = item.ToLastImportItemData(parentFolder);

			_importedItems.Add(existingItem);

			return existingItem;
		}

		private static bool StringsAreNotEqual(string? a, string? b) => !StringKindaEqualComparer.Instance.Equals(a, b);
	}
}
