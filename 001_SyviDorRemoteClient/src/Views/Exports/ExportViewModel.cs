/*
 * Edits one export: it copies the API model into bindable properties, tracks edits in HasChanges
 * and sends them back as a single update. Changing Name, Paused, TanssUrl, ApiToken or the
 * employee assignment list sets HasChanges, and LoadFromModel clears it again after each reload.
 * Save, run-now and delete call IExportApiService. Save and run-now replace Model with the
 * returned export and reload from it. Employees are fetched on initialization so that each
 * assignment row can show an email for its employee id. TanssEmployeeAssignmentViewModel wraps a
 * single mapping of a staff member to an external staff number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Views.Exports;

public class ExportViewModel : Screen
{
    private readonly IDialogService _dialogService;
    private readonly IExportApiService _exportApiService;
    private readonly IEmployeeApiService _employeeApiService;
    /// <summary>
    /// Holds the export given at construction; SaveChanges still takes the Id from here after Model
    /// has been replaced.
    /// </summary>
    private readonly Args _args;
    public record Args
    {
        public Export Export { get; init; }

        public Args(Export Export)
        {
            this.Export = Export;
        }

        public void Deconstruct(out Export Export)
        {
            Export = this.Export;
        }
    }

    public SyviDorObservableCollection<Client.Internal.Generated.Models.Employee> AllEmployees { get; } = new SyviDorObservableCollection<Client.Internal.Generated.Models.Employee>();

    public ExportViewModel(
        IDialogService dialogService,
        IExportApiService exportApiService,
        IEmployeeApiService employeeApiService,
        CommandFactory commandFactory,
        Args args)
    {
        _dialogService = dialogService;
        _exportApiService = exportApiService;
        _employeeApiService = employeeApiService;
        _args = args;
        Model = _args.Export;
        EmployeeAssignments = new SyviDorObservableCollection<TanssEmployeeAssignmentViewModel>();
        // Adding, removing or replacing rows, and editing a row, all mark the export as changed.
        EmployeeAssignments.OnChanged(CollectionChanges.CollectionAndItems, () => { HasChanges = true; });

        AddEmployeeAssignmentCommand = commandFactory.Create<Client.Internal.Generated.Models.Employee>(AddEmployeeAssignment);
        RemoveSelectedEmployeeAssignmentCommand = commandFactory.Create(RemoveSelectedEmployeeAssignment, CanRemoveSelectedEmployeeAssignment);

        // Only these four properties count as edits; LatestResult, DisplayName and the selected
        // assignment do not.
        PropertyChanged += (s, e) =>
        {
            switch (e.PropertyName)
            {
                case nameof(Name):
                case nameof(Paused):
                case nameof(TanssUrl):
                case nameof(ApiToken):
                    HasChanges = true;
                    break;
            }
        };
    }

    public ExportManagementViewModel ParentExportManagementViewModel
    {
        // Throws when the item is not inside an ExportManagementViewModel.
        get { return GetParent<ExportManagementViewModel>() ?? throw new InvalidOperationException(); }
    }

    public Export Model { get; private set; }

    public bool HasChanges
    {
       get => GetValue<bool>();
       private set => SetValue(value);
    }

    public ExportType ExportType
    {
        get
        {
            if (Model is ExportTanss)
            {
                return ExportType.Tanss;
            }
            // Any model that is not ExportTanss makes this getter throw.
            throw new InvalidOperationException();
        }
    }

    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
    public string Name
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public bool Paused
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public ExportResult? LatestResult
    {
        get => GetValue<ExportResult?>();
        set => SetValue(value);
    }

    public string? TanssUrl
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public string? ApiToken
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public SyviDorObservableCollection<TanssEmployeeAssignmentViewModel> EmployeeAssignments { get; }

    public TanssEmployeeAssignmentViewModel? SelectedEmployeeAssignment
    {
        get => GetValue<TanssEmployeeAssignmentViewModel?>();
        set => SetValue(value);
    }

    #region AddEmployeeAssignment command

    public Command<Client.Internal.Generated.Models.Employee> AddEmployeeAssignmentCommand { get; }

    private void AddEmployeeAssignment(Client.Internal.Generated.Models.Employee employee)
    {
        if (employee is null)
        {
            return;
        }

        // An employee who is already mapped is only selected again, so no employee is ever listed
        // twice.
        var viewModel = EmployeeAssignments.FirstOrDefault(f => f.EmployeeId == employee.Id);
        if (viewModel is null)
        {
            viewModel = new TanssEmployeeAssignmentViewModel(new TanssEmployeeAssignment
            {
                EmployeeId = employee.Id,
            }, AllEmployees);
            EmployeeAssignments.Add(viewModel);
        }

        SelectedEmployeeAssignment = viewModel;
    }

    #endregion

    #region RemoveSelectedEmployeeAssignment command

    public Command RemoveSelectedEmployeeAssignmentCommand { get; }

    private bool CanRemoveSelectedEmployeeAssignment()
    {
        return SelectedEmployeeAssignment is not null;
    }

    private void RemoveSelectedEmployeeAssignment()
    {
        // Removes the row and selects the item that RemoveAndGetNextSelectedItem returns, which
        // may be null when the list is now empty.
        SelectedEmployeeAssignment = EmployeeAssignments.RemoveAndGetNextSelectedItem(SelectedEmployeeAssignment);
    }

    #endregion

    public async Task SaveChanges()
    {
        if (!HasChanges)
        {
            return;
        }

        // When HasErrors reports validation errors, nothing is sent and HasChanges stays set.
        if (HasErrors())
        {
            return;
        }

        // Every field is sent with HasValue true except the token. A blank token goes out with
        // HasValue false and no value. The assignment list is always sent whole, rebuilt from the
        // rows.
        Model = await _exportApiService.UpdateExport(_args.Export.Id, new UpdateExport
        {
            NewName = new StringUpdateValue
            {
                HasValue = true,
                Value = Name
            },
            NewPaused = new BooleanNullableUpdateValue
            {
                HasValue = true,
                Value = Paused
            },
            NewTanssUrl = new StringUpdateValue
            {
                HasValue = true,
                Value = TanssUrl
            },
            NewApiToken = string.IsNullOrWhiteSpace(ApiToken)
                ? new StringUpdateValue
                {
                    HasValue = false
                }
                : new StringUpdateValue
                {
                    HasValue = true,
                    Value = ApiToken
                },
            NewEmployeeAssignments = new TanssEmployeeAssignmentListUpdateValue()
            {
                HasValue = true,
                Value = EmployeeAssignments.Select(ea => ea.ToModel()).ToList()
            }
        });
        LoadFromModel(Model);
    }

    public void ThrowAwayChanges()
    {
        if (!HasChanges)
        {
            return;
        }

        LoadFromModel(Model);
    }

    private void LoadFromModel(Export export)
    {
        DisplayName = export.Name;
        Name = export.Name;
        // A null Paused from the server is shown as not paused.
        Paused = export.Paused ?? false;
        LatestResult = export.LatestResult;

        if (export is ExportTanss exportTanss)
        {
            TanssUrl = exportTanss.TanssUrl;
            // The stored token is never shown; the field is emptied, so a save without a newly
            // typed token sends it with HasValue false.
            ApiToken = string.Empty;
            EmployeeAssignments.ReplaceAllWith(exportTanss.EmployeeAssignments?.Select(f => new TanssEmployeeAssignmentViewModel(f, AllEmployees)) ?? []);
        }

        // Must stay last: setting the properties and replacing the rows above raise the change
        // handlers, which set HasChanges to true again.
        HasChanges = false;
    }

    public async Task DeleteAsync()
    {
        var answer = await _dialogService.ShowMessageBox(
            Texts.ExportManagementView_Delete_Title,
            Texts.ExportManagementView_Delete_Message.Format(DisplayName),
            MessageBoxImage.Warning,
            Texts.ExportManagementView_Delete_OkButton,
            Texts.ExportManagementView_Delete_CancelButton);
        if (answer == 1) // cancel button
        {
            return;
        }

        // Runs only after the first button is chosen; once the server delete returns, the item
        // tries to close itself.
        await _exportApiService.DeleteExport(Model.Id, new DeleteExport());
        await TryCloseMe();
    }

    public async Task TestTanssConnection()
    {
        try
        {
            // Uses the values as currently typed, saved or not. Any exception is caught and its
            // full message is shown in an error box instead.
            await _exportApiService.TestTanssConnection(new TestTanssConnection
            {
                Url = TanssUrl,
                ApiToken = ApiToken
            });
            await _dialogService.ShowMessageBox(
                Texts.ExportManagementView_Tanss_ConnectionSuccess_Title,
                Texts.ExportManagementView_Tanss_ConnectionSuccess_Message,
                MessageBoxImage.Information);
        }
        catch (Exception e)
        {
            await _dialogService.ShowMessageBox(
                Texts.ExportManagementView_Tanss_ConnectionFailed_Title,
                Texts.ExportManagementView_Tanss_ConnectionFailed_Message.Format(e.GetFullMessage()),
                MessageBoxImage.Error);
        }
    }

    public async Task ExecuteNow()
    {
        // The server returns the export after the run, so LatestResult and the other fields are
        // reloaded from it; any unsaved edits are overwritten.
        Model = await _exportApiService.ExecuteNow(Model.Id);
        LoadFromModel(Model);
    }

    protected override async Task OnInitializeAsync()
    {
        await base.OnInitializeAsync();

        // Fills AllEmployees, which assignment rows read when they are built.
        AllEmployees.ReplaceAllWith(await _employeeApiService.GetEmployees());
    }

    public override async Task OnLoaded()
    {
        // The load is passed to ExecuteOnInitialized instead of being run at once, and the rows it
        // builds take their names from AllEmployees.
        ExecuteOnInitialized(() => { LoadFromModel(Model); });
        await Task.CompletedTask;
    }

    protected override async Task<bool> CanCloseAsync()
    {
        if (!HasChanges)
        {
            return true;
        }
        var result = await _dialogService.ShowMessageBox(
            Texts.ExportManagementView_PendingChanges_Title,
            Texts.ExportManagementView_PendingChanges_Message.Format(DisplayName),
            MessageBoxImage.Warning,
            Texts.ExportManagementView_PendingChanges_OkButton,
            Texts.ExportManagementView_PendingChanges_CancelButton);
        if (result == 1) // cancel button
        {
            return false;
        }
        // Confirming the close drops the edits by reloading from Model, so returning true never
        // leaves HasChanges set.
        ThrowAwayChanges();
        return true;
    }
}

/// <summary>
/// Only TanssEmployeeId can be edited; the employee id and the shown name are fixed when the row is
/// built.
/// </summary>
public class TanssEmployeeAssignmentViewModel : ViewModelBase
{
    public TanssEmployeeAssignmentViewModel(TanssEmployeeAssignment model, IReadOnlyCollection<Client.Internal.Generated.Models.Employee> allEmployees)
    {
        EmployeeId = model.EmployeeId;
        // The shown name is the matching employee's Email, looked up once; it is empty when no
        // employee matches, for example if AllEmployees is still empty.
        Name = allEmployees.FirstOrDefault(f => f.Id == model.EmployeeId)?.Email ?? string.Empty;
        TanssEmployeeId = model.TanssEmployeeId;
    }

    public string EmployeeId { get; }

    public string Name { get; }

    public int? TanssEmployeeId
    {
        get => GetValue<int?>();
        set => SetValue(value);
    }

    public TanssEmployeeAssignment ToModel()
    {
        return new TanssEmployeeAssignment
        {
            EmployeeId = EmployeeId,
            TanssEmployeeId = TanssEmployeeId
        };
    }
}
