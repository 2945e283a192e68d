/*
 * Drives the dialog that sets a new password for the one employee given through Args. OK stays
 * disabled until a non-blank password is typed. Running it sends the password to the employee API,
 * shows a success message naming the employee, and then closes the dialog with a true result.
 */
using System.ComponentModel.DataAnnotations;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Views.EmployeeManagement;

public class ChangePasswordViewModel : Common.Screen
{
    /// <summary>
    /// Carries the employee to act on; its Id must be set for OK to reach the server.
    /// </summary>
    public record Args(Employee Employee);


    #region Dependency Injection

    private readonly IEmployeeApiService _employeeApiService;
    private readonly IDialogService _dialogService;
    private readonly CommandFactory _commandFactory;
    private readonly Args _args;
    public ChangePasswordViewModel(IEmployeeApiService employeeApiService, IDialogService dialogService,
            CommandFactory commandFactory, Args args)
    {
        _employeeApiService = employeeApiService;
        _dialogService = dialogService;
        _commandFactory = commandFactory;
        _args = args;

        DisplayName = Texts.ChangePasswordView_Title;
        Employee = _args.Employee;
        OkCommand = _commandFactory.Create(Ok, CanOk).HandleExceptions();
    }
    #endregion

    #region Methods

    private bool CanOk()
    {
        // Whitespace counts as empty, so "   " gives false and OK stays disabled.
        return !string.IsNullOrWhiteSpace(NewPassword);
    }
    private async Task Ok()
    {
        // A missing Id throws before any request is sent, so no message is shown and the dialog
        // stays open; the same holds if the API call fails.
        await _employeeApiService.ChangePassword(_args.Employee.Id ?? throw new ApiClientException(), new ChangePassword { NewPassword = NewPassword });

        await _dialogService.ShowMessageBox(Texts.ChangePasswordView_Success_Title, Texts.ChangePasswordView_Success_Message.Format(_args.Employee.FirstName, _args.Employee.LastName), System.Windows.MessageBoxImage.Information);

        await TryCloseMe(true);
    }

    #endregion

    #region Properties

    public Employee Employee { get; }
    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
    public string? NewPassword { get => GetValue<string?>(); set => SetValue(value); }

    #endregion

    #region Commands

    public Command OkCommand { get; }

    #endregion
}
