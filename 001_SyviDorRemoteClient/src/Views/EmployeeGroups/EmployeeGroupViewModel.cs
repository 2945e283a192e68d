/*
 * Holds the editable state of one employee group: its name, its member list, a flag for unsaved
 * edits and the server model it was loaded from. Editing Name or the member collection sets
 * HasChanges, and LoadFromModel copies the model back into those fields and clears the flag last.
 * Saving sends the full name and member ID list, then reloads from the returned model, while
 * deleting asks for confirmation, calls the API and closes this screen. Members are resolved
 * through the parent management view model's AllEmployees, so a parent must be present.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Windows;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Views.EmployeeGroups;

public class EmployeeGroupViewModel : Screen
{
    private readonly IEmployeeGroupApiService _employeeGroupApiService;
    private readonly IDialogService _dialogService;
    private readonly Args _args;

    public EmployeeGroupViewModel(IEmployeeGroupApiService employeeGroupApiService, IDialogService dialogService, Args args)
    {
        _employeeGroupApiService = employeeGroupApiService;
        _dialogService = dialogService;
        _args = args;

        Employees = [];
        
        Model = args.Group;

        // Any change to Name marks the group dirty, including the change LoadFromModel makes.
        PropertyChanged += (s, e) =>
        {
            if (e.PropertyName == nameof(Name))
                HasChanges = true;
        };
        // Any add, remove or replace in the member list marks the group dirty.
        Employees.CollectionChanged += (s, e) =>
        {
            HasChanges = true;
        };
    }

    /// <summary>
    /// Throws when this screen has no parent of the management type.
    /// </summary>
    public EmployeeGroupsManagementViewModel ParentEmployeeGroupsManagementViewModel =>
        GetParent<EmployeeGroupsManagementViewModel>() ?? throw new InvalidOperationException();

    public EmployeeGroup Model { get; private set; }
    public bool HasChanges { get => GetValue<bool>(nameof(HasChanges)); private set => SetValue(value, nameof(HasChanges)); }
    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
    public string? Name { get => GetValue<string>(nameof(Name)); set => SetValue(value, nameof(Name)); }
    
    public SyviDorObservableCollection<Employee> Employees { get; }

    public async Task SaveChanges()
    {
        if (!HasChanges) 
            return;

        // Invalid input, such as an empty Name under the Required rule, stops the save and keeps
        // the edits.
        if (HasErrors())
            return;

        // Both values are sent with HasValue true, so the whole name and the full member ID list
        // replace the stored ones.
        var updateEmployeeGroup = new UpdateEmployeeGroup
        {
            NewName = new StringUpdateValue
            {
                HasValue = true,
                Value = Name
            },
            NewEmployeeIds = new StringListUpdateValue
            {
                HasValue = true,
                Value = Employees.Select(f => f.Id).ToList()
            }
        };
        // The group returned by the server becomes the new baseline that later resets go back to.
        Model = await _employeeGroupApiService.UpdateEmployeeGroup(Model.Id, updateEmployeeGroup);
        LoadFromModel(Model);
    }

    public void ThrowAwayChanges()
    {
        if (!HasChanges)
            return;
        LoadFromModel(Model);
    }

    private void LoadFromModel(EmployeeGroup model)
    {
        DisplayName = model.Name;
        Name = model.Name;
        // Only employees present in the parent's list are kept, so an ID with no match there is
        // dropped, and a null EmployeeIds gives an empty list.
        Employees.ReplaceAllWith(ParentEmployeeGroupsManagementViewModel.AllEmployees.Where(f => model.EmployeeIds?.Contains(f.Id) == true));
        // Cleared last because setting Name and replacing Employees above both set HasChanges
        // through the handlers.
        HasChanges = false;
    }

    public override async Task OnLoaded()
    {
        // The form is filled when the view loads rather than in the constructor, because the
        // parent is needed to resolve members.
        LoadFromModel(Model);
        await Task.CompletedTask;
    }

    public async Task DeleteAsync()
    {
        var result = await _dialogService.ShowMessageBox(
            title: Texts.EmployeeGroupsManagementView_Delete_Title,
            message: Texts.EmployeeGroupsManagementView_Delete_Message.Format(DisplayName),
            MessageBoxImage.Warning,
            buttons:
            [
                Texts.EmployeeGroupsManagementView_Delete_OkButton,
                Texts.EmployeeGroupsManagementView_Delete_CancelButton
            ]);
        // Only a result of 1 stops here; any other result goes on to delete the group.
        if (result == 1)
            return;

        await _employeeGroupApiService.DeleteEmployeeGroup(Model.Id);
        // This screen is closed only after the delete call has returned.
        await TryCloseMe();
    }

    public record Args(EmployeeGroup Group);
}
