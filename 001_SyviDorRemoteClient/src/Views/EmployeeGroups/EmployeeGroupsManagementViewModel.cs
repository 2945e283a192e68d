/*
 * Loads employees and employee groups from the API and lets the user create, save, discard and
 * delete groups, with one group view model per group. Save, reset and delete act on the group that
 * is active in the single-active screen group, while save-all walks every group. The sorted
 * employee list is shared state: each group view model reads it from this parent to turn its
 * member IDs into employees.
 */
using System.Threading.Tasks;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.ViewModels;

namespace SyviDor.Remote.Client.Views.EmployeeGroups;

public class EmployeeGroupsManagementViewModel : Screen
{
    private readonly CommandFactory _commandFactory;
    private readonly IEmployeeApiService _employeeApiService;
    private readonly IEmployeeGroupApiService _employeeGroupApiService;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IDialogService _dialogService;

    public EmployeeGroupsManagementViewModel(
        CommandFactory commandFactory,
        IEmployeeApiService employeeApiService,
        IEmployeeGroupApiService employeeGroupApiService,
        IViewModelFactory viewModelFactory,
        IDialogService dialogService)
    {
        _commandFactory = commandFactory;
        _employeeApiService = employeeApiService;
        _employeeGroupApiService = employeeGroupApiService;
        _viewModelFactory = viewModelFactory;
        _dialogService = dialogService;

        DisplayName = Texts.EmployeeGroupsManagementView_Title;

        // Each command comes from CommandFactory wrapped to handle exceptions, and the
        // can-functions passed alongside gate save, save-all, reset and delete.
        RefreshCommand = commandFactory.Create(Refresh).HandleExceptions();
        CreateNewGroupCommand = commandFactory.Create(CreateNewGroup).HandleExceptions();

        SaveAllCommand = commandFactory.Create(SaveAll, CanSaveAll).HandleExceptions();
        SaveCommand = commandFactory.Create(Save, CanSave).HandleExceptions();
        ResetCommand = commandFactory.Create(Reset, CanReset).HandleExceptions();
        DeleteCommand = commandFactory.Create(Delete, CanDelete).HandleExceptions();

        // SingleActive keeps at most one group active at a time, and that active group is the
        // target of Save, Reset and Delete.
        EmployeeGroups = Groups.Add<EmployeeGroupViewModel>(nameof(EmployeeGroups), GroupActivation.SingleActive);
        AllEmployees = [];
    }

    public ScreenGroup<EmployeeGroupViewModel> EmployeeGroups { get; }
    public SyviDorObservableCollection<Employee> AllEmployees { get; }

    public Command RefreshCommand { get; }

    /// <summary>
    /// Employees must be loaded before groups, since each group view model fills its members by
    /// filtering AllEmployees against its EmployeeIds.
    /// </summary>
    private async Task Refresh()
    {
        var employees = await _employeeApiService.GetEmployees();
        // The order is last name, then first name, then email; two employees named Smith with
        // first names Bob and Ann come out Ann first.
        AllEmployees.ReplaceAllWith(
            employees.OrderBy(f => f.LastName).ThenBy(f => f.FirstName).ThenBy(f => f.Email));

        var groups = await _employeeGroupApiService.GetEmployeeGroups();
        // When ReplaceItems reports false, the method stops here and no group is activated.
        if (!await EmployeeGroups.ReplaceItems(groups.OrderBy(f => f.Name).Select(_viewModelFactory.CreateEmployeeGroupViewModel)))
            return;

        // The first group by name is activated after a load; when the load returns no groups,
        // nothing is activated.
        var firstItem = EmployeeGroups.Items.FirstOrDefault();
        if (firstItem != null)
            await EmployeeGroups.ActivateItem(firstItem);
    }

    public Command CreateNewGroupCommand { get; }

    private async Task CreateNewGroup()
    {
        var viewModel = _viewModelFactory.CreateCreateEmployeeGroupViewModel();
        var result = await _dialogService.ShowDialog(viewModel);
        // Only a confirmed dialog that also produced a group gets past this check, so cancelling
        // adds nothing.
        if (result != true || viewModel.CreatedEmployeeGroup == null)
            return;

        var employeeGroupViewModel = _viewModelFactory.CreateEmployeeGroupViewModel(viewModel.CreatedEmployeeGroup);
        await EmployeeGroups.AddItemAndActivate(employeeGroupViewModel);
    }

    public Command SaveAllCommand { get; }

    private bool CanSaveAll()
    {
        // Save-all is enabled when at least one group, active or not, has unsaved edits.
        return EmployeeGroups.Items.Any(f => f.HasChanges);
    }

    private async Task SaveAll()
    {
        var itemsWithChanges = EmployeeGroups.Items.Where(f => f.HasChanges);
        // Groups are saved one at a time in order, so an exception from one save ends the loop and
        // leaves the later groups unsaved.
        foreach (var item in itemsWithChanges)
        {
            await item.SaveChanges();
        }
    }
    
    public Command SaveCommand { get; }

    private bool CanSave()
    {
        // A missing active item counts as nothing to save.
        return EmployeeGroups.ActiveItem?.HasChanges ?? false;
    }

    private async Task Save()
    {
        var check = EmployeeGroups.ActiveItem;
        if (check == null)
            return;

        await check.SaveChanges();
    }

    public Command ResetCommand { get; }

    private bool CanReset()
    {
        // The same check as CanSave: there is only something to discard when the active group has
        // edits.
        return EmployeeGroups.ActiveItem?.HasChanges ?? false;
    }

    private void Reset()
    {
        var check = EmployeeGroups.ActiveItem;
        if (check == null)
            return;

        check.ThrowAwayChanges();
    }

    public Command DeleteCommand { get; }

    private bool CanDelete()
    {
        // Delete only needs an active group, because the confirmation step happens inside
        // DeleteAsync.
        return EmployeeGroups.ActiveItem != null;
    }

    private async Task Delete()
    {
        var check = EmployeeGroups.ActiveItem;
        if (check == null)
            return;

        await check.DeleteAsync();
    }

    protected override async Task OnInitializeAsync()
    {
        await Task.CompletedTask;
        // The refresh task is discarded, so initialization completes before loading does and a
        // failed load does not surface from this method.
        _ = RefreshCommand.ExecuteAsync();
    }
}
