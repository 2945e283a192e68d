/*
 * Runs the employee management screen. It holds one view model per employee in a group where only
 * one is active at a time, and sends the list, create, save, reset, delete and password commands
 * either to all employees or to the active one. Loading starts when the screen initializes. Other
 * dialogs are opened through the view model factory and dialog service, and their results are
 * added back into the group.
 */
using System.Linq;
using System.Threading.Tasks;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.ViewModels;

namespace SyviDor.Remote.Client.Views.EmployeeManagement;

public class EmployeeManagementViewModel : Screen
{
    #region Dependency Injection

    private readonly CommandFactory _commandFactory;
    private readonly IEmployeeApiService _employeeApiService;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IDialogService _dialogService;

    public EmployeeManagementViewModel(CommandFactory commandFactory,
        IEmployeeApiService employeeApiService,
        IViewModelFactory viewModelFactory,
        IDialogService dialogService)
    {
        _commandFactory = commandFactory;
        _employeeApiService = employeeApiService;
        _viewModelFactory = viewModelFactory;
        _dialogService = dialogService;

        DisplayName = Texts.EmployeeManagementView_Title;

        RefreshCommand = _commandFactory.Create(Refresh).HandleExceptions();
        CreateNewUserCommand = _commandFactory.Create(CreateNewUser).HandleExceptions();
        SaveAllCommand = _commandFactory.Create(SaveAll, CanSaveAll).HandleExceptions();
        SaveCommand = _commandFactory.Create(Save, CanSave).HandleExceptions();
        ResetCommand = _commandFactory.Create(Reset, CanReset).HandleExceptions();
        DeleteCommand = _commandFactory.Create(Delete, CanDelete).HandleExceptions();
        ChangePasswordCommand = _commandFactory.Create(ChangePassword, CanChangePassword).HandleExceptions();

        // With SingleActive, ActiveItem is the one employee that Save, Reset, Delete and
        // ChangePassword act on.
        Employees = Groups.Add<EmployeeViewModel>(nameof(Employees), GroupActivation.SingleActive);
    }
    #endregion

    #region Methods

    protected override async Task OnInitializeAsync()
    {
        await Task.CompletedTask;

        // Not awaited, so initialization finishes before the list has loaded.
        RefreshCommand.ExecuteAsync();
    }

    #endregion

    #region Local Properties

    public ScreenGroup<EmployeeViewModel> Employees { get; }

    #endregion

    #region Commands

    public Command RefreshCommand { get; }
    private async Task Refresh()
    {
        List<Employee> employees = await _employeeApiService.GetEmployees();
        // Employees are sorted by Id ascending, so ids 3, 1, 2 appear as 1, 2, 3; when
        // ReplaceItems returns false, nothing is activated and the method stops.
        if (!await Employees.ReplaceItems(from f in employees orderby f.Id select _viewModelFactory.CreateEmployeeViewModel(f)))
        {
            return;
        }

        EmployeeViewModel? first = Employees.Items.FirstOrDefault();
        // An empty result leaves no active item, which disables Delete and ChangePassword.
        if (first != null)
        {
            await Employees.ActivateItem(first);
        }
    }

    public Command CreateNewUserCommand { get; }

    private async Task CreateNewUser()
    {
        CreateEmployeeViewModel viewModel = _viewModelFactory.CreateCreateEmployeeViewModel();
        // A cancelled dialog, or one that closed without a created employee, adds nothing.
        if (await _dialogService.ShowDialog(viewModel) != true
            || viewModel.CreatedEmployee == null)
        {
            return;
        }

        EmployeeViewModel createdEmployeeViewModel = _viewModelFactory.CreateEmployeeViewModel(viewModel.CreatedEmployee);
        // The new employee is appended and activated without reloading the list from the server.
        await Employees.AddItemAndActivate(createdEmployeeViewModel);
    }

    public Command SaveAllCommand { get; }
    private bool CanSaveAll()
    {
        return Employees.Items.Any(f => f.HasChanges);
    }
    private async Task SaveAll()
    {
        var employees = Employees.Items.Where(f => f.HasChanges);
        // Saves run one after another in list order; if one throws, the remaining employees are
        // not saved.
        foreach (EmployeeViewModel employeeViewModel in employees)
        {
            await employeeViewModel.SaveChanges();
        }
    }

    public Command SaveCommand { get; }
    private bool CanSave()
    {
        return Employees.ActiveItem?.HasChanges ?? false;
    }
    private async Task Save()
    {
        EmployeeViewModel? currentEmployee = Employees.ActiveItem;
        if (currentEmployee == null)
            return;

        await currentEmployee.SaveChanges();
    }

    public Command ResetCommand { get; }
    private bool CanReset()
    {
        return Employees.ActiveItem?.HasChanges ?? false;
    }
    private void Reset()
    {
        EmployeeViewModel? currentEmployee = Employees.ActiveItem;
        if (currentEmployee == null)
            return;

        // Discards unsaved edits of the active employee only; other employees keep theirs.
        currentEmployee.ThrowAwayChanges();
    }

    public Command DeleteCommand { get; }
    private bool CanDelete()
    {
        return Employees.ActiveItem != null;
    }
    private async Task Delete()
    {
        EmployeeViewModel? currentEmployee = Employees.ActiveItem;
        if (currentEmployee == null)
            return;

        // Only asks the employee view model to delete itself; this method does not remove it from
        // Employees.
        await currentEmployee.DeleteAsync();
    }

    public Command ChangePasswordCommand { get; }
    private bool CanChangePassword()
    {
        return Employees.ActiveItem != null;
    }
    private async Task ChangePassword()
    {
        // The null-forgiving access depends on CanChangePassword having required an active item;
        // the dialog result is ignored.
        ChangePasswordViewModel changePasswordViewModel = _viewModelFactory.CreateChangePasswordViewModel(Employees.ActiveItem!.Model);
        await _dialogService.ShowDialog(changePasswordViewModel);
    }
    #endregion
}
