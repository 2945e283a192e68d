/*
 * Synchronises employee groups from an import into the Marten document session. Each incoming
 * group is matched to a stored group, revived if soft-deleted, or created if absent, and its
 * members are resolved from employee emails. Groups previously tied to this import but missing
 * from this run are soft-deleted afterwards. ImportGroups fills all instance state before
 * CreateOrUpdateGroup runs, and changes are only queued in the session, never saved here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using JasperFx.Core.Reflection;
using Marten;
using Marten.Linq;
using Marten.Linq.SoftDeletes;
using SyviDor.Remote.Server.Api.EmployeeGroups.Entities;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Api.Imports.Entities;
using SyviDor.Remote.Server.Database;
using SyviDor.Remote.Shared.Helpers;

namespace SyviDor.Remote.Server.Api.Imports;

public class EmployeeGroupImportHelper
{
  private Import _import;
  private IDocumentSession _documentSession;

  private IReadOnlyList<EmployeeGroup> _existingGroups;
  private IReadOnlyList<Employee> _allEmployees;

  private List<EmployeeGroup> _importedGroups = [];

  public async Task<int> ImportGroups(IDocumentSession documentSession, Import import, List<ImportEmployeeGroup> groups, CancellationToken token = default)
  {
    _import = import;
    _documentSession = documentSession;
    _importedGroups = [];

    // MaybeDeleted also loads soft-deleted groups, so a returning external id revives its old
    // group instead of creating a duplicate.
    _existingGroups = await _documentSession.Query<EmployeeGroup>().Where(g => g.ImportId == import.Id && g.MaybeDeleted()).ToListAsync(token);
    _allEmployees = await _documentSession.Query<Employee>().Where(e => e.Deleted == false).ToListAsync(token);

    foreach (var group in groups)
    {
      await CreateOrUpdateGroup(group);
    }

    // Existing groups not contained in this import: Mark as deleted
    foreach (var group in _existingGroups.Where(g => !_importedGroups.Contains(g)).Where(g => g.Deleted == false).ToList())
    {
      group.Deleted = true;
      group.DeletedAt = DateTimeOffset.UtcNow;
    }
    
    return _importedGroups.Count;
  }

  private async Task CreateOrUpdateGroup(ImportEmployeeGroup group)
  {
    // A match on this import's external id wins; otherwise a manually created group with the same
    // name, compared case-insensitively, is adopted.
    var existingGroup = _existingGroups?.FirstOrDefault(g => g.ImportId == _import.Id && g.ImportExternalId == group.ExternalId);
    existingGroup ??= await _documentSession.Query<EmployeeGroup>().Where(g => g.ImportId == null && g.MaybeDeleted()).Where(g => string.Equals(g.Name, group.Name, StringComparison.OrdinalIgnoreCase)).FirstOrDefaultAsync();

    // A revived group is restored in the store and its members are cleared, because they are
    // rebuilt from this import below.
    if (existingGroup?.Deleted ?? false)
    {
      _documentSession.UndoDeleteWhere<EmployeeGroup>(g => g.Id == existingGroup.Id);
      existingGroup.Deleted = false;
      existingGroup.DeletedAt = null;
      existingGroup.EmployeeIds = [];
    }

    if (existingGroup == null)
    {
      existingGroup = new EmployeeGroup
      {
        Name = group.Name,
        EmployeeIds = [],
      };
      _documentSession.Store(existingGroup);
    }

    // Only import name if not manual
    if (!(existingGroup.ImportData != null && StringsAreNotEqual(existingGroup.Name, existingGroup.ImportData.Name)))
    {
      existingGroup.Name = group.Name;
    }
    // Emails are compared case-insensitively. Emails with no matching non-deleted employee are
    // simply dropped.
    var memberEmployeeIds = _allEmployees.Where(e => group.MemberEmails.Contains(e.Email, StringComparer.OrdinalIgnoreCase))
      .Select(e => e.Id)
      .ToList();

    existingGroup.EmployeeIds.Clear();
    existingGroup.EmployeeIds.AddRange(memberEmployeeIds);
   
    existingGroup.ImportId = _import.Id;
    existingGroup.ImportExternalId = group.ExternalId;
    // This snapshot is what the next run compares the name against.
    existingGroup.ImportData = group.ToLastImportEmployeeGroupData();
    
    // Groups in this list are spared from the soft-deletion pass at the end of ImportGroups.
    _importedGroups.Add(existingGroup);
  }
   
  private static bool StringsAreNotEqual(string a, string b)
    => !StringKindaEqualComparer.Instance.Equals(a, b);
}
