/*
 * Keeps the editable list of access entries for one item, built against employee and group lists
 * fetched in OnInitializeAsync. Load turns incoming models into entries and GetEntries turns them
 * back. Any change to the list or to an entry re-runs validation and sets HasChanges, which raises
 * HasEntriesChanges.
 */
using System.ComponentModel.DataAnnotations;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;

namespace SyviDor.Remote.Client.ViewComponents;

public class AccessControlViewModel : Screen
{
    private readonly CommandFactory _commandFactory;
    private readonly IEmployeeApiService _employeeApiService;
    private readonly IEmployeeGroupApiService _employeeGroupApiService;

    public SyviDorObservableCollection<Employee> AllEmployees { get; } = [];
    public SyviDorObservableCollection<EmployeeGroup> AllEmployeeGroups { get; } = [];

    [CustomValidation(typeof(AccessControlViewModel), nameof(ValidateEntries))]
    public SyviDorObservableCollection<AccessControlEntryViewModel> Entries { get; } = [];


    public AccessControlViewModel(CommandFactory commandFactory, IEmployeeApiService employeeApiService, IEmployeeGroupApiService employeeGroupApiService)
    {
        _commandFactory = commandFactory;
        _employeeApiService = employeeApiService;
        _employeeGroupApiService = employeeGroupApiService;

        AddEmployeeEntryCommand = commandFactory.Create<Employee>(AddEmployeeEntry);
        AddEmployeeGroupEntryCommand = commandFactory.Create<EmployeeGroup>(AddEmployeeGroupEntry);
        RemoveSelectedEntryCommand = commandFactory.Create(RemoveSelectedEntry, CanRemoveSelectedEntry);

        // CollectionAndItems is passed so that changes inside entries, such as a new Permission,
        // count as well as adds and removes.
        Entries.OnChanged(CollectionChanges.CollectionAndItems, () =>
        {
            RaiseDataAnnotationsChanged();
            HasChanges = true;
        });
    }

    /// <summary>
    /// An empty list passes, and a non-empty one fails unless some entry is ReadWrite. For example,
    /// two entries that are both not ReadWrite give the write-access-missing error, and switching
    /// either one to ReadWrite clears it.
    /// </summary>
    public static ValidationResult? ValidateEntries(SyviDorObservableCollection<AccessControlEntryViewModel> entries)
    {
        if (entries.Count > 0
            && !entries.Any(f => f.Permission == AccessControlEntryPermission.ReadWrite))
        {
            return new ValidationResult(Texts.AccessControlViewModel_ValidateEntries_WriteAccessMissing);
        }

        return ValidationResult.Success;
    }

    public AccessControlEntryViewModel? SelectedEntry
    {
        get => GetValue<AccessControlEntryViewModel?>();
        set => SetValue(value);
    }

    public event EventHandler? HasEntriesChanges;

    public bool HasChanges
    {
        get => GetValue<bool>();
        // HasEntriesChanges fires only when SetValue reports a real change, so setting true twice
        // raises it once.
        private set
        {
            if (SetValue(value))
            {
                HasEntriesChanges?.Invoke(this, EventArgs.Empty);
            }
        }
    }


    public Command<Employee> AddEmployeeEntryCommand { get; }

    /// <summary>
    /// A null argument is ignored, and an employee who already has an entry only gets that entry
    /// selected. New entries start as ReadWrite, so adding to an empty list still passes
    /// ValidateEntries. Create throws if the id is not in AllEmployees.
    /// </summary>
    private void AddEmployeeEntry(Employee employee)
    {
        if (employee == null)
        {
            return;
        }

        var entry = Entries.FirstOrDefault(f => f.IsEmployee && f.EmployeeId == employee.Id);
        if (entry == null)
        {
            var model = new AccessControlEntry { EmployeeId = employee.Id, Permission = AccessControlEntryPermission.ReadWrite };
            var viewModel = AccessControlEntryViewModel.Create(model, AllEmployees, AllEmployeeGroups);
            Entries.Add(viewModel);
            entry = viewModel;
        }

        SelectedEntry = entry;
    }

    public Command<EmployeeGroup> AddEmployeeGroupEntryCommand { get; }

    /// <summary>
    /// Same as AddEmployeeEntry, matched on group id against AllEmployeeGroups.
    /// </summary>
    private void AddEmployeeGroupEntry(EmployeeGroup group)
    {
        if (group == null)
        {
            return;
        }

        var entry = Entries.FirstOrDefault(f => f.IsGroup && f.GroupId == group.Id);
        if (entry == null)
        {
            var model = new AccessControlEntry { GroupId = group.Id, Permission = AccessControlEntryPermission.ReadWrite };
            var viewModel = AccessControlEntryViewModel.Create(model, AllEmployees, AllEmployeeGroups);
            Entries.Add(viewModel);
            entry = viewModel;
        }

        SelectedEntry = entry;
    }

    public Command RemoveSelectedEntryCommand { get; }

    private bool CanRemoveSelectedEntry()
    {
        return SelectedEntry != null;
    }

    private void RemoveSelectedEntry()
    {
        // Guards direct calls when nothing is selected, since the command's CanRemoveSelectedEntry
        // check does not cover them.
        if (SelectedEntry == null)
        {
            return;
        }

        SelectedEntry = Entries.RemoveAndGetNextSelectedItem(SelectedEntry);
    }

    /// <summary>
    /// Employees are fetched before groups, one after the other, and entries can only resolve ids
    /// once both lists are filled.
    /// </summary>
    protected override async Task OnInitializeAsync()
    {
        AllEmployees.ReplaceAllWith(await _employeeApiService.GetEmployees());
        AllEmployeeGroups.ReplaceAllWith(await _employeeGroupApiService.GetEmployeeGroups());
    }

    public void Load(IReadOnlyCollection<AccessControlEntry> entries)
    {
        ExecuteOnInitialized(() =>
        {
            // Entries whose employee or group is missing from both lists are dropped here, because
            // TryCreate returns null for them.
            Entries.ReplaceAllWith(entries.Select(f => AccessControlEntryViewModel.TryCreate(f, AllEmployees, AllEmployeeGroups)).Where(f => f != null).Select(f => f!));
            // Reset after the replacement, since the Entries change handler sets HasChanges to
            // true.
            HasChanges = false;
        });
    }

    public List<AccessControlEntry> GetEntries()
    {
        // Builds new models from each entry's current Permission, so edits made in the view are
        // included.
        return Entries.Select(f => f.ToModel()).ToList();
    }
}
