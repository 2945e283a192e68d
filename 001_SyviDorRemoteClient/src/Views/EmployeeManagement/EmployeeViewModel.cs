/*
 * Backs the edit view for one staff account. The constructor copies the given Employee into
 * bindable fields, and a PropertyChanged handler sets HasChanges whenever a name, the e-mail, a
 * right or the password-login flag changes. SaveChanges sends all fields to the employee API and
 * reloads from the returned employee. ThrowAwayChanges reloads from the last saved one, and
 * CanCloseAsync asks before dropping unsaved edits. LoadFromModel is the single place that fills
 * the fields and clears HasChanges, so every path that changes Model goes through it.
 */
using System.ComponentModel.DataAnnotations;
using System.Windows;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Views.EmployeeManagement;

public class EmployeeViewModel : Screen
{
    private readonly IDialogService _dialogService;
    private readonly IEmployeeApiService _employeeApiService;
    /// <summary>
    /// Kept so SaveChanges can address the update by the id of the employee this screen was opened
    /// with.
    /// </summary>
    private readonly Args _args;

    public EmployeeViewModel(IDialogService dialogService, IEmployeeApiService employeeApiService, Args args)
    {
        _dialogService = dialogService;
        _employeeApiService = employeeApiService;
        _args = args;
        Model = _args.Employee;

        // Only the edited fields are listed, and DisplayName and HasChanges are left out, so
        // setting those never marks the screen dirty. The handler is attached before LoadFromModel
        // runs, which is why that method resets HasChanges at its end.
        PropertyChanged += (s, e) =>
        {
            switch (e.PropertyName)
            {
                case nameof(FirstName):
                case nameof(LastName):
                case nameof(Email):
                case nameof(RightEmployeeManagement):
                case nameof(RightImports):
                case nameof(RightExports):
                case nameof(RightCredentialSources):
                case nameof(RightServerAdministration):
                case nameof(RightAccessPasswords):
                case nameof(RightActionLogs):
                case nameof(RightEmployeeGroupManagement):
                case nameof(RightAdditionalAppManagement):
                case nameof(AlwaysAllowPasswordLogin):
                    HasChanges = true;
                    break;
            }
        };

        LoadFromModel(Model);
    }

    /// <summary>
    /// The last employee state known from the server. It is replaced after each save and is the
    /// source used when reverting.
    /// </summary>
    public Employee Model { get; private set; }
    public bool HasChanges { get => GetValue<bool>(); private set => SetValue(value); }

    /// <summary>
    /// An empty first name, last name or e-mail fails these Required rules, which carry the
    /// localized Validation_IsRequired message.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
    public string? FirstName { get => GetValue<string?>(); set => SetValue(value); }

    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
    public string? LastName { get => GetValue<string?>(); set => SetValue(value); }

    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
    public string Email { get => GetValue<string>(); set => SetValue(value); }

    /// <summary>
    /// Each right matches one field of the employee's Rights; LoadFromModel reads these and
    /// SaveChanges sends them.
    /// </summary>
    public bool RightEmployeeManagement { get => GetValue<bool>(); set => SetValue(value); }
    public bool RightImports { get => GetValue<bool>(); set => SetValue(value); }
    public bool RightCredentialSources { get => GetValue<bool>(); set => SetValue(value); }
    public bool RightServerAdministration { get => GetValue<bool>(); set => SetValue(value); }
    public bool RightAccessPasswords { get => GetValue<bool>(); set => SetValue(value); }
    public bool RightActionLogs { get => GetValue<bool>(); set => SetValue(value); }
    public bool RightEmployeeGroupManagement { get => GetValue<bool>(); set => SetValue(value); }
    public bool RightAdditionalAppManagement { get => GetValue<bool>(); set => SetValue(value); }
    public bool RightExports { get => GetValue<bool>(); set => SetValue(value); }
    public bool AlwaysAllowPasswordLogin { get => GetValue<bool>(); set => SetValue(value); }

    /// <summary>
    /// The screen closes at once when nothing is pending; otherwise the user is asked whether to
    /// discard the edits.
    /// </summary>
    protected override async Task<bool> CanCloseAsync()
    {
        if (!HasChanges)
            return true;

        var result = await _dialogService.ShowMessageBox(
            Texts.EmployeeManagementView_PendingChanges_Title, 
            Texts.EmployeeManagementView_PendingChanges_Message.Format(DisplayName),
            MessageBoxImage.Warning, 
            Texts.EmployeeManagementView_PendingChanges_DiscardButton, 
            Texts.EmployeeManagementView_PendingChanges_CancelButton);
        // A result of 1 keeps the screen open with its edits; any other answer reverts the fields
        // to Model and allows closing.
        if (result == 1)
            return false;

        ThrowAwayChanges();
        return true;
    }

    public async Task SaveChanges()
    {
        // Nothing is sent when the screen is clean or when HasErrors reports a failed rule.
        if (!HasChanges)
            return;

        if (HasErrors())
            return;

        // Every field is sent with HasValue = true, so the server receives the full current state
        // rather than only the changed fields. Null names or e-mail become empty strings.
        var result = await _employeeApiService.UpdateEmployee(_args.Employee.Id, new UpdateEmployee()
        {
            NewFirstName = new StringUpdateValue { HasValue = true, Value = FirstName ?? string.Empty },
            NewLastName = new StringUpdateValue { HasValue = true, Value = LastName ?? string.Empty },
            NewEmail = new StringUpdateValue { HasValue = true, Value = Email ?? string.Empty },
            Rights = new UpdateEmployeeRights
            {
                NewEmployeeManagement = new BooleanNullableUpdateValue { HasValue  = true, Value = RightEmployeeManagement },
                NewImports = new BooleanNullableUpdateValue { HasValue = true, Value = RightImports },
                NewCredentialSources = new BooleanNullableUpdateValue { HasValue = true, Value = RightCredentialSources },
                NewServerAdministration = new BooleanNullableUpdateValue { HasValue = true, Value = RightServerAdministration },
                NewAccessPasswords = new BooleanNullableUpdateValue { HasValue = true, Value = RightAccessPasswords },
                NewActionLogs = new BooleanNullableUpdateValue { HasValue = true, Value = RightActionLogs },
                NewEmployeeGroupManagement = new BooleanNullableUpdateValue { HasValue = true, Value = RightEmployeeGroupManagement },
                NewAdditionalAppManagement = new BooleanNullableUpdateValue { HasValue = true, Value = RightAdditionalAppManagement },
                NewExports = new BooleanNullableUpdateValue { HasValue = true, Value = RightExports },
            },
            NewAlwaysAllowPasswordLogin = new BooleanNullableUpdateValue { HasValue = true, Value = AlwaysAllowPasswordLogin },
        });

        // Reloading from the server's answer refreshes DisplayName and clears HasChanges, so a
        // later close will not prompt.
        Model = result;
        LoadFromModel(Model);
    }

    /// <summary>
    /// Reverts all fields to Model, the last loaded or saved state; a clean screen is left
    /// untouched.
    /// </summary>
    public void ThrowAwayChanges()
    {
        if (!HasChanges)
            return;

        LoadFromModel(Model);
    }

    /// <summary>
    /// Asks for confirmation, then deletes by Model.Id and closes this screen.
    /// </summary>
    public async Task DeleteAsync()
    {
        var result = await _dialogService.ShowMessageBox(
            Texts.EmployeeManagementView_Delete_Title,
            Texts.EmployeeManagementView_Delete_Message.Format(DisplayName),
            MessageBoxImage.Warning,
            Texts.EmployeeManagementView_Delete_OkButton,
            Texts.EmployeeManagementView_Delete_CancelButton);

        // A result of 1 is taken as the cancel choice, so nothing is deleted.
        if (result == 1)
            return;

        await _employeeApiService.DeleteEmployee(Model.Id);
        await TryCloseMe();
    }

    /// <summary>
    /// Missing Rights or a null password-login flag load as false, so an employee without rights
    /// shows every right as off.
    /// </summary>
    private void LoadFromModel(Employee employee)
    {
        DisplayName = $"{employee.FirstName} {employee.LastName}";
        FirstName = employee.FirstName;
        LastName = employee.LastName;
        Email = employee.Email;
        RightEmployeeManagement = employee.Rights?.EmployeeManagement ?? false;
        RightImports = employee.Rights?.Imports ?? false;
        RightCredentialSources = employee.Rights?.CredentialSources ?? false;
        RightServerAdministration = employee.Rights?.ServerAdministration ?? false;
        RightAccessPasswords = employee.Rights?.AccessPasswords ?? false;
        RightActionLogs = employee.Rights?.ActionLogs ?? false;
        RightEmployeeGroupManagement = employee.Rights?.EmployeeGroupManagement ?? false;
        RightAdditionalAppManagement = employee.Rights?.AdditionalAppManagement ?? false;
        RightExports = employee.Rights?.Exports ?? false;
        AlwaysAllowPasswordLogin = employee.AlwaysAllowPasswordLogin ?? false;
        // This must stay last. Each assignment above can fire the PropertyChanged handler and set
        // HasChanges, and resetting it here leaves the freshly loaded state clean.
        HasChanges = false;
    }

    /// <summary>
    /// The construction input, carrying the employee to edit.
    /// </summary>
    public record Args(Employee Employee);
}
