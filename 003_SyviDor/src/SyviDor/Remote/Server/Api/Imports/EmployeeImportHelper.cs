/*
 * Syncs a list of imported employee records into stored Employee documents for one import.
 * ImportEmployees loads the employees already linked to the import, soft-deleted ones included. It
 * runs CreateOrUpdateEmployee for each record, which matches, restores, creates and relinks
 * employees. Linked employees missing from the run are then soft-deleted. The per-run fields are
 * reset by ImportEmployees and read by CreateOrUpdateEmployee, so the latter only works when
 * called from there.
 */
using Marten;
using Marten.Linq.SoftDeletes;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Employees.Endpoints;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Api.Imports.Entities;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Shared.Helpers;

namespace SyviDor.Remote.Server.Api.Imports;

public class EmployeeImportHelper
{
    private readonly IPasswordHasher _passwordHasher;
    private readonly ILicenseService _licenseService;

    private Entities.Import _import;
    private IDocumentSession _documentSession;
    private List<Employee> _importedEmployees;
    private IReadOnlyList<Employee> _existingEmployees;

    public EmployeeImportHelper(IPasswordHasher passwordHasher, ILicenseService licenseService)
    {
        _passwordHasher = passwordHasher;
        _licenseService = licenseService;
        _importedEmployees = [];
    }

    public async Task<int> ImportEmployees(IDocumentSession documentSession, Entities.Import import,
        List<ImportEmployee> employees, CancellationToken token = default)
    {
        _import = import;
        _documentSession = documentSession;
        _importedEmployees = [];

        // MaybeDeleted includes soft-deleted documents, so employees removed by an earlier run can
        // be matched and restored.
        _existingEmployees = await _documentSession
            .Query<Employee>()
            .Where(e => e.ImportId == _import.Id && e.MaybeDeleted())
            .ToListAsync(token);

        foreach (ImportEmployee employee in employees)
        {
            await CreateOrUpdateEmployee(employee);
        }

        // Linked employees absent from this run and not yet deleted get soft-deleted by flag;
        // since every record is either added or throws, the returned count equals the records
        // processed.
        var toDelete = _existingEmployees
            .Where(e => !_importedEmployees.Contains(e))
            .Where(e => !e.Deleted);

        foreach (Employee employee in toDelete)
        {
            employee.Deleted = true;
            employee.DeletedAt = DateTimeOffset.UtcNow;
        }

        return _importedEmployees.Count;
    }

    private async Task CreateOrUpdateEmployee(ImportEmployee employee)
    {
        // First choice: an employee already tied to this import with the same external id.
        var existingEmployee = _existingEmployees?.FirstOrDefault(e =>
            e.ImportId == _import.Id && e.ImportExternalId == employee.ExternalId);
        if (existingEmployee is null)
        {
            // Otherwise adopt an employee tied to no import whose email matches ignoring case,
            // deleted or not.
            existingEmployee = await _documentSession
                .Query<Employee>()
                .Where(e => e.ImportId == null && e.MaybeDeleted())
                .Where(e => string.Equals(e.Email, employee.Email, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefaultAsync();
        }

        if (existingEmployee?.Deleted == true)
        {
            // Undeletes in the store and clears the flags on the loaded object, so later edits
            // don't leave it marked deleted.
            _documentSession.UndoDeleteWhere<Employee>(e => e.Id == existingEmployee.Id);
            existingEmployee.Deleted = false;
            existingEmployee.DeletedAt = null;
        }

        if (existingEmployee is null)
        {
            (ProblemDetails throwaway, Employee newEmployee) = await CreateEmployeeEndpoint.TryCreateEmployee(
                employee.FirstName, employee.LastName, employee.Email, _documentSession, _licenseService,
                _passwordHasher);
            if (newEmployee is not null)
            {
                existingEmployee = newEmployee;
            }
            else
            {
                // The problem details are discarded; one failed create aborts the whole import
                // with this exception.
                throw new InvalidOperationException($"Failed to create employee with email '{employee.Email}'");
            }
        }

        // A field is overwritten only when there is no earlier import data or the current value
        // still loosely equals what the last import wrote; e.g. last import set "Anna", someone
        // renamed it "Anne", so a new value is ignored.
        if (existingEmployee.ImportData is null
            || !StringsAreNotEqual(existingEmployee.FirstName, existingEmployee.ImportData.FirstName))
        {
            existingEmployee.FirstName = employee.FirstName ?? string.Empty;
        }

        if (existingEmployee.ImportData is null
            || !StringsAreNotEqual(existingEmployee.LastName, existingEmployee.ImportData.LastName))
        {
            existingEmployee.LastName = employee.LastName ?? string.Empty;
        }

        if (existingEmployee.ImportData is null
            || !StringsAreNotEqual(existingEmployee.Email, existingEmployee.ImportData.Email))
        {
            existingEmployee.Email = employee.Email;
        }

        // The new snapshot becomes the baseline for the next run's edit check.
        existingEmployee.ImportId = _import.Id;
        existingEmployee.ImportExternalId = employee.ExternalId;
        existingEmployee.ImportData = employee.ToLastImportEmployeeData();

        _importedEmployees.Add(existingEmployee);
    }

    private static bool StringsAreNotEqual(string a, string b)
    {
        return ! StringKindaEqualComparer.Instance.Equals(a, b);
    }
}
