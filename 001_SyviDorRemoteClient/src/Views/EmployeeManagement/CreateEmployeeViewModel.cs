/*
 * Backs the dialog for creating an employee. The four required fields feed validation, and Save is
 * enabled only while no errors are reported. Saving posts a CreateEmployee request, keeps the
 * employee the server returns in CreatedEmployee, and closes the dialog with a true result so the
 * opener can read it.
 */
using System.ComponentModel.DataAnnotations;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;

namespace SyviDor.Remote.Client.Views.EmployeeManagement
{
    public class CreateEmployeeViewModel : Common.Screen
    {
        #region Dependency Injection

        private readonly IEmployeeApiService _employeeApiService;

        public CreateEmployeeViewModel(IEmployeeApiService employeeApiService, CommandFactory commandFactory)
        {
            _employeeApiService = employeeApiService;
            SaveCommand = commandFactory.Create(Save, CanSave).HandleExceptions();
            DisplayName = Texts.CreateEmployeeView_Title;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Stays null until Save succeeds; the caller reads it after the dialog closes.
        /// </summary>
        public Employee? CreatedEmployee { get; private set; }
        [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
        public string? FirstName { get => GetValue<string?>(); set => SetValue(value); }
        [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
        public string? LastName { get => GetValue<string?>(); set => SetValue(value); }
        [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
        public string? Email { get => GetValue<string?>(); set => SetValue(value); }
        [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
        public string? Password { get => GetValue<string?>(); set => SetValue(value); }

        #endregion

        #region Commands

        public Command SaveCommand { get; }

        private bool CanSave()
        {
            // Depends only on the validation state reported by HasErrors, not on the field values
            // directly.
            return !HasErrors();
        }
        private async Task Save()
        {
            var newEmployee = new CreateEmployee
            {
                FirstName = FirstName,
                LastName = LastName,
                Email = Email,
                Password = Password
            };

            // Assigned before closing because the opener checks CreatedEmployee only after the
            // dialog returns true; if the call throws, the dialog stays open and nothing is
            // assigned.
            CreatedEmployee = await _employeeApiService.CreateNewEmployee(newEmployee);

            await TryCloseMe(true);
        }
        #endregion
    }
}
