/*
 * Wolverine HTTP endpoint that updates a vault's name, description and access-control list.
 * Wolverine runs Validate before Post. Validate requires write access, then checks any new
 * entries: each must name an existing employee or group, and a non-empty list must keep one
 * non-Read entry. Post applies and logs only the fields that changed.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Api.EmployeeGroups.Entities;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Shared.Extensions;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.Vaults.Endpoints;

public static class UpdateVaultEndpoint
{
    public static async Task<ProblemDetails?> Validate(
        UpdateVault request,
        IDocumentSession session,
        Vault vault,
        IAccessControlService accessControlService)
    {
        // Access is checked before any input validation, so a caller without write access gets
        // that problem even for an otherwise invalid request.
        var problemDetails = await accessControlService.CanAccessVault(vault, RequestedPermission.Write);
        if (problemDetails is not null) return problemDetails;

        if (request.NewAccessControlEntries.GetNotNull(out var newAccessControlEntries))
        {
            if (newAccessControlEntries.Any(f => f is { EmployeeId: null, GroupId: null }))
                return new ProblemDetails { Detail = "One or more of the access control entries are invalid", Status = StatusCodes.Status400BadRequest };

            // Existence is checked by count. Duplicate ids make the list longer than the matching
            // rows: two entries for the same employee give 2 ids against 1 row and are rejected.
            var employeeIds = newAccessControlEntries.Where(f => f.EmployeeId is not null).Select(f => f.EmployeeId!).ToList();
            var employeeCount = await session.Query<Employee>().Where(x => employeeIds.Contains(x.Id)).CountAsync();
            if (employeeCount != employeeIds.Count)
                return new ProblemDetails { Detail = "One or more of the employees are invalid", Status = StatusCodes.Status400BadRequest };

            var groupIds = newAccessControlEntries.Where(f => f.GroupId is not null).Select(f => f.GroupId!).ToList();
            var groupCount = await session.Query<EmployeeGroup>().Where(x => groupIds.Contains(x.Id)).CountAsync();
            if (groupCount != groupIds.Count)
                return new ProblemDetails { Detail = "One or more of the groups are invalid", Status = StatusCodes.Status400BadRequest };

            // An empty list passes validation. Only a non-empty list needs at least one entry
            // whose permission is not Read.
            if (newAccessControlEntries.Count > 0)
            {
                if (newAccessControlEntries.All(f => f.Permission == AccessControlEntryPermission.Read))
                    return new ProblemDetails { Detail = "At least one access control entry with ReadWrite permission is required", Status = StatusCodes.Status400BadRequest };
            }
        }

        return WolverineContinue.NoProblems;
    }

    /// <summary>
    /// The Document attribute loads the Vault named by the route id. With Required set, a missing
    /// vault ends the request before Post runs, and soft-deleted vaults are not loaded.
    /// </summary>
    [Authorize, RequiresLicense, WolverinePost("/api/vaults/{id}"), ProducesResponseType<ProblemDetails>(StatusCodes.Status403Forbidden)]
    public static Vault Post(UpdateVault request, [Document(Required = true, MaybeSoftDeleted = false)] Vault vault, IDocumentSession session, IActionLogService actionLogService)
    {
        if (request.NewName.GetNotNull(out var newName))
        {
            if (vault.Name != newName)
            {
                // Logged before the assignment, so the log receives both the old name and the new
                // one.
                actionLogService.VaultNameUpdated(vault, vault.Name, newName);
                vault.Name = newName;
            }
        }

        if (request.NewDescription.Get(out var newDescription))
        {
            if (vault.Description != newDescription)
            {
                // Here the value is assigned first, and the log receives only the vault and its
                // current name.
                vault.Description = newDescription;
                actionLogService.VaultDescriptionUpdated(vault, vault.Name);
            }
        }

        if (request.NewAccessControlEntries.GetNotNull(out var newAccessControlEntries))
        {
            // The log call runs while the vault still holds the old entries.
            if (vault.AccessControlEntries.NotEquivalentTo(newAccessControlEntries))
            {
                actionLogService.VaultAccessControlEntriesUpdated(vault);
                vault.AccessControlEntries = newAccessControlEntries;
            }
        }

        // Store runs even when nothing changed. It only queues the document in the Marten session,
        // which writes it when the session's changes are saved.
        session.Store(vault);

        return vault;
    }
}
