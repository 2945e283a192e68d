/*
 * Collects a name for a new staff group and creates that group through the group API. SaveCommand
 * runs Save only while CanSave finds no validation errors. Save posts the name, keeps the returned
 * group in CreatedEmployeeGroup and then closes the screen.
 */
using System.ComponentModel.DataAnnotations;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;

namespace SyviDor.Remote.Client.Views.EmployeeGroups;

public class CreateEmployeeGroupViewModel : Screen
{
    private readonly IEmployeeGroupApiService _employeeGroupApiService;

    public CreateEmployeeGroupViewModel(IEmployeeGroupApiService employeeGroupApiService, CommandFactory commandFactory)
    {
        _employeeGroupApiService = employeeGroupApiService;
        SaveCommand = commandFactory.Create(Save, CanSave).HandleExceptions();
        DisplayName = Texts.CreateEmployeeGroupView_Title;
    }

    /// <summary>
    /// Null until Save's API call returns; it is assigned before TryCloseMe runs.
    /// </summary>
    public EmployeeGroup? CreatedEmployeeGroup { get; private set; }

    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
    public string? Name { get => GetValue<string?>(); set => SetValue(value); }

    public Command SaveCommand { get; }

    private bool CanSave()
    {
        return !HasErrors();
    }

    private async Task Save()
    {
        var newGroup = new CreateEmployeeGroup { Name = Name };

        CreatedEmployeeGroup = await _employeeGroupApiService.CreateNewEmployeeGroup(newGroup);

        // Closes with true only after the group exists on the server. If the API call throws, this
        // line is not reached and the screen stays open.
        await TryCloseMe(true);
    }
}
