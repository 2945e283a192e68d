/*
 * Drives an admin screen that keeps a group of import view models next to lookup lists of vaults,
 * password-server credential sources and employees. Refresh reloads the three lookups one after
 * another, then replaces the imports and activates the first one, and it is started when the
 * screen initializes. The per-item commands all act on the group's active item and hand the actual
 * saving, resetting, deleting, connection testing and execution to that item. Their can-execute
 * checks read the active item's pending changes or fields. Running an import that has unsaved
 * edits first asks the user, then saves it before executing.
 */
using System.Windows;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Views.Imports;

public class ImportManagementViewModel : Screen
{
	private readonly IImportApiService                                     _importApiService;
	private readonly IVaultApiService                                      _vaultApiService;
	private readonly ICredentialSourceApiService                           _credentialSourceApiService;
	private readonly IEmployeeApiService                                   _employeeApiService;
	private readonly IViewModelFactory                                     _viewModelFactory;
	private readonly IDialogService                                        _dialogService;
	private readonly CommandFactory                                        _commandFactory;

	public ImportManagementViewModel(
		IImportApiService importApiService,
		IVaultApiService vaultApiService,
		ICredentialSourceApiService credentialSourceApiService,
		IEmployeeApiService employeeApiService,
		IViewModelFactory viewModelFactory,
		IDialogService dialogService,
		CommandFactory commandFactory
	)
	{
		_importApiService           = importApiService;
		_vaultApiService            = vaultApiService;
		_credentialSourceApiService = credentialSourceApiService;
		_employeeApiService         = employeeApiService;
		_viewModelFactory           = viewModelFactory;
		_dialogService              = dialogService;
		_commandFactory             = commandFactory;

		DisplayName = Texts.ImportManagementView_Title;

		// Each command is built from an action and, where given, a can-execute method from the
		// Commands region below.
		RefreshCommand = _commandFactory.Create(Refresh).HandleExceptions();

		CreateNewImportCommand = _commandFactory.Create(CreateNewImport).HandleExceptions();

		SaveAllCommand = _commandFactory.Create(SaveAll, CanSaveAll).HandleExceptions();
		SaveCommand    = _commandFactory.Create(Save, CanSave).HandleExceptions();
		ResetCommand   = _commandFactory.Create(Reset, CanReset).HandleExceptions();
		DeleteCommand  = _commandFactory.Create(Delete, CanDelete).HandleExceptions();

		RiverbirdCheckConnectionCommand = _commandFactory.Create(RiverbirdCheckConnection, CanRiverbirdCheckConnection).HandleExceptions();
		ExecuteNowCommand               = _commandFactory.Create(ExecuteNow, CanExecuteNow).HandleExceptions();

		// The group uses GroupActivation.SingleActive, and every per-item command below reads
		// Imports.ActiveItem.
		Imports = Groups.Add<ImportViewModel>("Imports", GroupActivation.SingleActive);
		AllVaults = new SyviDorObservableCollection<Vault>();
		AllCredentialSources = new SyviDorObservableCollection<CredentialSource>();
		AllEmployees = new SyviDorObservableCollection<Employee>();
	}

	#region Groups

	public ScreenGroup<ImportViewModel> Imports          { get; }
	public SyviDorObservableCollection<Vault> AllVaults { get; }
	public SyviDorObservableCollection<CredentialSource> AllCredentialSources { get; }
	public SyviDorObservableCollection<Employee> AllEmployees { get; }

	#endregion

	#region Commands
	
	public Command RefreshCommand { get; }

	private async Task Refresh()
	{
		// Lookups are awaited in sequence: vaults, then credential sources, then employees, and
		// only then the imports.
		AllVaults.ReplaceAllWith(await _vaultApiService.GetVaultsAsync());

		var credentialSources = await _credentialSourceApiService.GetCredentialSources();
		// The Type match is ordinal and so case-sensitive: a source typed "pleasantpasswordserver"
		// is left out; the kept sources are sorted by Id.
		AllCredentialSources.ReplaceAllWith(credentialSources.Where(f => string.Equals(f.Type, "PleasantPasswordServer", StringComparison.Ordinal)).OrderBy(f => f.Id));
		
		var employees = await _employeeApiService.GetEmployees();
		// Sorted by last name, then first name, then email, so two employees both named Anna Smith
		// are ordered by email.
		AllEmployees.ReplaceAllWith(employees.OrderBy(f => f.LastName).ThenBy(f => f.FirstName).ThenBy(f => f.Email));
		
		var imports = await _importApiService.GetImports();

		// When ReplaceItems returns false, Refresh stops here and activates nothing.
		if (await Imports.ReplaceItems(imports.OrderBy(f => f.Id).Select(_viewModelFactory.CreateImportViewModel)) == false)
			return;

		// The import with the lowest Id becomes active; an empty list leaves nothing active.
		var activeImport = Imports.Items.FirstOrDefault();
		if (activeImport != null)
			await Imports.ActivateItem(activeImport);
	}

	public Command CreateNewImportCommand { get; }

	private async Task CreateNewImport()
	{
		var viewModel = _viewModelFactory.CreateCreateImportViewModel();
		// Only a dialog result of true together with a non-null CreatedImport goes on; cancelling
		// leaves the group unchanged.
		if (await _dialogService.ShowDialog(viewModel) != true || viewModel.CreatedImport == null)
			return;

		var importViewModel = _viewModelFactory.CreateImportViewModel(viewModel.CreatedImport);
		// The new import is added and activated directly, without reloading the list from the
		// server.
		await Imports.AddItemAndActivate(importViewModel);
	}

	public Command SaveAllCommand { get; }

	private bool CanSaveAll()
	{
		// Enabled as soon as any single import, active or not, has pending changes.
		return Imports.Items.Any(f => f.HasChanges);
	}

	private async Task SaveAll()
	{
		// Saves run one at a time, each awaited before the next, so an exception in one stops the
		// imports after it.
		foreach (var import in Imports.Items.Where(f => f.HasChanges))
			await import.SaveChanges();
	}

	public Command SaveCommand { get; }

	private bool CanSave()
	{
		// With no active item the result is false, so Save stays disabled.
		return Imports.ActiveItem?.HasChanges ?? false;
	}

	private async Task Save()
	{
		var import = Imports.ActiveItem;

		if (import == null)
			return;

		await import.SaveChanges();
	}

	public Command ResetCommand { get; }

	private bool CanReset()
	{
		// Reset is offered only when there are edits to discard, the same rule as Save.
		return Imports.ActiveItem?.HasChanges ?? false;
	}

	private void Reset()
	{
		var import = Imports.ActiveItem;

		if (import == null)
			return;

		import.ThrowAwayChanges();
	}

	public Command DeleteCommand { get; }

	private bool CanDelete()
	{
		// Delete needs only an active item, with or without pending changes.
		return Imports.ActiveItem != null;
	}

	private async Task Delete()
	{
		var import = Imports.ActiveItem;

		if (import == null)
			return;

		await import.DeleteAsync();
	}


	public Command RiverbirdCheckConnectionCommand { get; }

	private bool CanRiverbirdCheckConnection()
	{
		// Needs an ImportRiverbird model and a non-blank Url, Username and Password; a value of
		// only spaces counts as blank and keeps the command disabled.
		return Imports.ActiveItem?.Model is ImportRiverbird && string.IsNullOrWhiteSpace(Imports.ActiveItem.Url) == false && string.IsNullOrWhiteSpace(Imports.ActiveItem.Username) == false && string.IsNullOrWhiteSpace(Imports.ActiveItem.Password) == false;
	}

	private async Task RiverbirdCheckConnection()
	{
		var import = Imports.ActiveItem;

		if (import == null)
			return;
		
		await import.TestRiverbirdConnection();
	}
	
	public Command ExecuteNowCommand { get; }

	private bool CanExecuteNow()
	{
		// Like Delete, this requires only an active item; unsaved changes are handled inside
		// ExecuteNow.
		return Imports.ActiveItem != null;
	}

	private async Task ExecuteNow()
	{
		var import = Imports.ActiveItem;

		if (import == null)
			return;
		
		// The prompt appears only when the active import has pending edits; otherwise it executes
		// straight away.
		if (import.HasChanges == true)
		{
			// The result is the index of the clicked button: 1 is the second entry, Cancel, which
			// returns without saving or executing, while 0 (Save) falls through to saving.
			if (await _dialogService.ShowMessageBox(Texts.ImportManagementViewModel_ExecuteNow_UnsavedChanges_Title
			                                      , Texts.ImportManagementViewModel_ExecuteNow_UnsavedChanges_Message.Format(import.Name)
			                                      , MessageBoxImage.Information
			                                      , new[]
			                                        {
				                                        Texts.ImportManagementViewModel_ExecuteNow_UnsavedChanges_SaveButton,
				                                        Texts.ImportManagementViewModel_ExecuteNow_UnsavedChanges_CancelButton
			                                        }
			                                       )
			 == 1)
				return;
			
			// Saving comes before execution, so the stored import matches the user's edits when it
			// runs.
			await import.SaveChanges();
		}
		
		await import.ExecuteNow();
	}
	
	#endregion

	protected override async Task OnInitializeAsync()
	{
		await Task.CompletedTask;
		// The first load goes through RefreshCommand rather than a direct call to Refresh.
		RefreshCommand.ExecuteAsync();
	}
}
