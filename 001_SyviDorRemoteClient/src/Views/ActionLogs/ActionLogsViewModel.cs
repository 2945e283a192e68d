/*
 * Searches action logs by an optional employee and a date range, then exports the results.
 * Employees are loaded once in OnInitializeAsync, and that list is handed to every LogViewModel so
 * each row can show an employee's name and email. Rows built before that load finds no match get
 * no employee text. Search replaces the ActionLogs collection the grid binds to, and LastTwoDays
 * fills both dates before queueing that search. Export writes the grid's view to an xlsx file
 * chosen in a save dialog, then calls OpenExplorerWithFile with its path.
 */
using System.ComponentModel.DataAnnotations;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.Tools;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Views.ActionLogs;

/// <summary>
/// The view model for querying and exporting the ActionLogs.
/// </summary>
public class ActionLogsViewModel : Screen
{
    private readonly CommandFactory _commandFactory;
    private readonly IActionLogApiService _actionLogApiService;
    private readonly IEmployeeApiService _employeeApiService;
    private readonly IDialogService _dialogService;
    private readonly IToolsService _toolsService;

    /// <summary>
    /// Holds all employees which are fetched on activate.
    /// </summary>
    public SyviDorObservableCollection<Employee> Employees { get; } = [];

    /// <summary>
    /// The LogViewModels for the given employee and date range.
    /// </summary>
    public SyviDorObservableCollection<LogViewModel> ActionLogs { get; } = [];

    public ActionLogsViewModel(
        CommandFactory commandFactory,
        IActionLogApiService actionLogApiService,
        IEmployeeApiService employeeApiService,
        IDialogService dialogService,
        IToolsService toolsService)
    {
        _commandFactory = commandFactory;
        _actionLogApiService = actionLogApiService;
        _employeeApiService = employeeApiService;
        _dialogService = dialogService;
        _toolsService = toolsService;

        DisplayName = Texts.ActionLogsView_Title;

        // Search is guarded by CanSearch and Export by CanExport. LastTwoDays has no guard and
        // sets both dates itself.
        SearchCommand = _commandFactory.Create(Search, CanSearch);
        LastTwoDaysCommand = _commandFactory.Create(LastTwoDays);
        ExportCommand = _commandFactory.Create(Export, CanExport);
    }

    /// <summary>
    /// The start date.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
    public DateTime? From
    {
        get => GetValue<DateTime?>(nameof(From));
        set => SetValue(value, nameof(From));
    }

    /// <summary>
    /// The end date.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
    public DateTime? To
    {
        get => GetValue<DateTime?>(nameof(To));
        set => SetValue(value, nameof(To));
    }

    /// <summary>
    /// The employee for which the ActionLogs should be searched.
    /// </summary>
    public Employee? SelectedEmployee
    {
        get => GetValue<Employee?>(nameof(SelectedEmployee));
        set => SetValue(value, nameof(SelectedEmployee));
    }

    protected ActionLogsView? View => base.View as ActionLogsView;

    /// <summary>
    /// The command for searching for ActionLogs.
    /// </summary>
    public Command SearchCommand { get; }

    /// <summary>
    /// Enabled only while HasErrors returns false. The Required attributes on From and To are the
    /// validation rules declared in this class.
    /// </summary>
    private bool CanSearch() => !HasErrors();

    private async Task Search()
    {
        var actionLogs = await _actionLogApiService.GetActionLogs(configureParams: f =>
        {
            // The dates are passed through StartOfDay and EndOfDay rather than sent as picked. A
            // null date stays null.
            f.From = From?.StartOfDay();
            f.To = To?.EndOfDay();
            // With no employee selected, EmployeeId is sent as null.
            f.EmployeeId = SelectedEmployee?.Id;
        });

        // Each result is wrapped with the current Employees list, and the previous results are
        // dropped.
        ActionLogs.ReplaceAllWith(actionLogs.Select(f => new LogViewModel(f, Employees)));
    }

    /// <summary>
    /// The command for selecting search data between two days ago and now.
    /// </summary>
    public Command LastTwoDaysCommand { get; }

    private async Task LastTwoDays()
    {
        // Both dates are set before the search is queued, so Search reads these values.
        From = DateTime.Now.AddDays(-2);
        To = DateTime.Now;

        await SearchCommand.QueueExecuteAsync();
    }

    /// <summary>
    /// The command for exporting the currently queried ActionLogs.
    /// </summary>
    public Command ExportCommand { get; }

    /// <summary>
    /// Needs at least one row and an attached view, because Export reads the grid control from the
    /// view rather than from ActionLogs.
    /// </summary>
    private bool CanExport() => ActionLogs.Count > 0 && View is not null;

    private async Task Export()
    {
        // Checked again here, since View is read directly from the base class at run time.
        if (View is null)
            return;

        var targetPath = await _dialogService.ShowSaveFileDialog(
            title: Texts.ActionLogsViewModel_Export_DialogTitle,
            filter: Texts.ActionLogsViewModel_Export_DialogFilter,
            defaultFileName: Texts.ActionLogsViewModel_Export_DefaultFileName,
            defaultExtension: "xlsx");
        // A null path ends the export without writing a file.
        if (targetPath is null)
            return;

        // Exports through the grid's view, so the file follows the grid's columns rather than the
        // raw ActionLogs items.
        View.ActionLogsGridControl.View.ExportToXlsx(targetPath);
        await _toolsService.OpenExplorerWithFile(targetPath);
    }

    protected override async Task OnInitializeAsync()
    {
        // Runs once at initialization; later searches reuse this list to resolve employee names.
        Employees.ReplaceAllWith(await _employeeApiService.GetEmployees());
    }
}
